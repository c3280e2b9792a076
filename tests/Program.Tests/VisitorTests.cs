/*
 * Opens a LibreHardwareMonitor Computer whose sensors start without values, builds and connects a
 * visitor, and passes the managed target 16 bytes into it to Accept. The visit must fill in CPU
 * load and three memory sensors.
 */
using System.IO;
using System.Linq;
using Xunit;
using Lhm = LibreHardwareMonitor.Hardware;

public unsafe class VisitorTests
{
	[Fact]
	public void AcceptingTheVisitorUpdatesEveryHardware()
	{
		Lhm.Computer computer = new Lhm.Computer();
		computer.Open();
		Assert.All(computer.Hardware.SelectMany(hardware => hardware.Sensors), sensor => Assert.Null(sensor.Value));
		Visitor visitor;
		Module1.ConstructVisitor(&visitor);
		Module1.ConnectVisitorCallbacks(&visitor);
		computer.Accept(Module1.GetTarget((msclr.hk*)((long)Module1.GetPointer(&visitor) + 16)));
		Assert.Equal(new[] { "CPU", "Memory" }, computer.Hardware.Select(hardware => hardware.Name));
		float cpuLoad = computer.Hardware[0].Sensors[0].Value.Value;
		float[] memory = computer.Hardware[1].Sensors.Select(sensor => sensor.Value.Value).ToArray();
		Assert.InRange(cpuLoad, 0f, 100f);
		Assert.InRange(memory[0], 0f, 100f);
		string total = File.ReadLines("/proc/meminfo").First(line => line.StartsWith("MemTotal:"));
		// MemTotal is in kB, so dividing by 1048576 gives gigabytes; for example, 16777216 kB
		// gives 16.
		float totalGigabytes = ulong.Parse(total.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)[1]) / 1048576f;
		Assert.InRange(memory[1] + memory[2], totalGigabytes - 0.01f, totalGigabytes + 0.01f);
	}
}
