using Lhm = LibreHardwareMonitor.Hardware;

// The managed side of a native Visitor: walks what LibreHardwareMonitor visits with that Visitor's own
// Lhm.Visitor (its root at +16 of the innerVisitor), updating every hardware on the way.
internal class VisiterCallBacks
{
	private unsafe readonly Visitor* visitor;

	internal unsafe VisiterCallBacks(Visitor* visitor)
	{
		this.visitor = visitor;
	}

	private unsafe Lhm.Visitor GetVisitor()
	{
		return Module1.GetTarget((msclr.hk*)((long)Module1.GetPointer(visitor) + 16));
	}

	internal void VisitComputerCallBack(Lhm.IComputer computer)
	{
		computer.Traverse(GetVisitor());
	}

	internal void VisitHardwareCallBack(Lhm.IHardware hardware)
	{
		hardware.Update();
		hardware.Traverse(GetVisitor());
	}

	internal void VisitSensorCallBack(Lhm.ISensor sensor)
	{
		sensor.Traverse(GetVisitor());
	}

	internal void VisitParameterCallBack(Lhm.IParameter parameter)
	{
		parameter.Traverse(GetVisitor());
	}
}
