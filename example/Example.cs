/*
 * Accept runs first, so the visitor's callbacks can update the hardware before anything is
 * printed. Each hardware is then wrapped in a Hardware handle, gathered in a vector and read back
 * through that handle's root. Close runs in the finally even if a step throws.
 */
using System;
using Lhm = LibreHardwareMonitor.Hardware;

// Updates this machine's hardware through the module's Visitor, then reads it back through native handles.
internal static class Example
{
	private unsafe static void Main()
	{
		Lhm.Computer computer = new Lhm.Computer();
		computer.Open();
		try
		{
			Visitor visitor;
			Module1.ConstructVisitor(&visitor);
			Module1.ConnectVisitorCallbacks(&visitor);
			computer.Accept(Module1.GetTarget((msclr.hk*)((long)Module1.GetPointer(&visitor) + 16)));
			std.ew hardwareList = default;
			foreach (Lhm.IHardware hardware in computer.Hardware)
			{
				Hardware handle;
				Module1.ConstructHardware(&handle, hardware);
				Module1.PushBack(&hardwareList, &handle);
				Module1.DeletingDestructor(&handle, 0u);
			}
			// Steps 16 bytes at a time from first (+0) to last (+8).
			for (Hardware* item = *(Hardware**)&hardwareList; item != *(Hardware**)((long)&hardwareList + 8); item++)
			{
				Lhm.IHardware hardware = Module1.GetTarget((msclr.hn*)Module1.GetPointer((std.hi*)item));
				Console.WriteLine($"{hardware.Name} ({hardware.Identifier})");
				foreach (Lhm.ISensor sensor in hardware.Sensors)
				{
					Console.WriteLine($"  {sensor.Name}: {sensor.Value:0.##}");
				}
			}
			Module1.DestroyVector(&hardwareList);
		}
		finally
		{
			computer.Close();
		}
	}
}
