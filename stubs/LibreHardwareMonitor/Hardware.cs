// Stand-in for LibreHardwareMonitorLib (not served by the registry): the types that Program and its
// example use, with a Computer that finds this machine's CPU and memory and reads them from /proc.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LibreHardwareMonitor.Hardware
{
	public interface IVisitor
	{
		void VisitComputer(IComputer computer);

		void VisitHardware(IHardware hardware);

		void VisitSensor(ISensor sensor);

		void VisitParameter(IParameter parameter);
	}

	public interface IComputer
	{
		void Accept(IVisitor visitor);

		void Traverse(IVisitor visitor);
	}

	public interface IHardware
	{
		string Name { get; }

		Identifier Identifier { get; }

		IHardware[] SubHardware { get; }

		ISensor[] Sensors { get; }

		void Update();

		void Accept(IVisitor visitor);

		void Traverse(IVisitor visitor);
	}

	public interface ISensor
	{
		string Name { get; }

		float? Value { get; }

		IParameter[] Parameters { get; }

		void Accept(IVisitor visitor);

		void Traverse(IVisitor visitor);
	}

	public interface IParameter
	{
		void Accept(IVisitor visitor);

		void Traverse(IVisitor visitor);
	}

	public delegate void VisitComputerDelegate(IComputer computer);

	public delegate void VisitHardwareDelegate(IHardware hardware);

	public delegate void VisitSensorDelegate(ISensor sensor);

	public delegate void VisitParameterDelegate(IParameter parameter);

	public class Visitor : IVisitor
	{
		public VisitComputerDelegate visitComputerCallBack;

		public VisitHardwareDelegate visitHardwareCallBack;

		public VisitSensorDelegate visitSensorCallBack;

		public VisitParameterDelegate visitParameterCallBack;

		public void VisitComputer(IComputer computer)
		{
			visitComputerCallBack(computer);
		}

		public void VisitHardware(IHardware hardware)
		{
			visitHardwareCallBack(hardware);
		}

		public void VisitSensor(ISensor sensor)
		{
			visitSensorCallBack(sensor);
		}

		public void VisitParameter(IParameter parameter)
		{
			visitParameterCallBack(parameter);
		}
	}

	public class Identifier
	{
		private readonly string path;

		/// <summary>
		/// The library's Identifier rejects parts containing a space or a slash and compares by its
		/// text; this stub checks nothing and keeps reference equality.
		/// </summary>
		public Identifier(params string[] identifiers)
		{
			path = "/" + string.Join("/", identifiers);
		}

		public override string ToString()
		{
			return path;
		}
	}

	public class Computer : IComputer
	{
		public IList<IHardware> Hardware { get; } = new List<IHardware>();

		/// <summary>
		/// In the library, Open adds a hardware group only for the enabled flags that are set, and
		/// none are set by default. This stub has no flags and adds CPU and memory whenever their
		/// /proc files exist.
		/// </summary>
		public void Open()
		{
			if (File.Exists("/proc/stat"))
			{
				Hardware.Add(new CpuHardware());
			}
			if (File.Exists("/proc/meminfo"))
			{
				Hardware.Add(new MemoryHardware());
			}
		}

		public void Close()
		{
			Hardware.Clear();
		}

		public void Accept(IVisitor visitor)
		{
			visitor.VisitComputer(this);
		}

		public void Traverse(IVisitor visitor)
		{
			foreach (IHardware hardware in Hardware)
			{
				hardware.Accept(visitor);
			}
		}
	}

	internal sealed class Sensor : ISensor
	{
		internal Sensor(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public float? Value { get; set; }

		public IParameter[] Parameters { get; } = new IParameter[0];

		public void Accept(IVisitor visitor)
		{
			visitor.VisitSensor(this);
		}

		public void Traverse(IVisitor visitor)
		{
			foreach (IParameter parameter in Parameters)
			{
				parameter.Accept(visitor);
			}
		}
	}

	internal abstract class Hardware : IHardware
	{
		protected Hardware(string name, Identifier identifier, params Sensor[] sensors)
		{
			Name = name;
			Identifier = identifier;
			Sensors = sensors;
		}

		public string Name { get; }

		public Identifier Identifier { get; }

		public IHardware[] SubHardware { get; } = new IHardware[0];

		public ISensor[] Sensors { get; }

		public abstract void Update();

		public void Accept(IVisitor visitor)
		{
			visitor.VisitHardware(this);
		}

		public void Traverse(IVisitor visitor)
		{
			foreach (IHardware hardware in SubHardware)
			{
				hardware.Accept(visitor);
			}
			foreach (ISensor sensor in Sensors)
			{
				sensor.Accept(visitor);
			}
		}
	}

	// Total load since the previous update (since boot on the first), from the first line of /proc/stat.
	internal sealed class CpuHardware : Hardware
	{
		private ulong lastTotal;

		private ulong lastIdle;

		internal CpuHardware()
			: base("CPU", new Identifier("cpu", "0"), new Sensor("CPU Total"))
		{
		}

		public override void Update()
		{
			ulong[] times = File.ReadLines("/proc/stat").First().Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).Take(8).Select(ulong.Parse).ToArray();
			ulong total = times.Aggregate(0uL, (sum, time) => sum + time);
			ulong idle = times[3] + times[4];
			if (total > lastTotal)
			{
				((Sensor)Sensors[0]).Value = 100f * (total - lastTotal - (idle - lastIdle)) / (total - lastTotal);
			}
			lastTotal = total;
			lastIdle = idle;
		}
	}

	// Load, used and available memory (GB) from MemTotal and MemAvailable of /proc/meminfo.
	internal sealed class MemoryHardware : Hardware
	{
		internal MemoryHardware()
			: base("Memory", new Identifier("ram"), new Sensor("Memory"), new Sensor("Memory Used"), new Sensor("Memory Available"))
		{
		}

		public override void Update()
		{
			Dictionary<string, ulong> kilobytes = File.ReadLines("/proc/meminfo").Select(line => line.Split(':')).ToDictionary(pair => pair[0], pair => ulong.Parse(pair[1].Trim().Split(' ')[0]));
			ulong total = kilobytes["MemTotal"];
			ulong available = kilobytes["MemAvailable"];
			((Sensor)Sensors[0]).Value = 100f * (total - available) / total;
			((Sensor)Sensors[1]).Value = (total - available) / 1048576f;
			((Sensor)Sensors[2]).Value = available / 1048576f;
		}
	}

	public interface IControl
	{
	}

	public interface IGroup
	{
	}

	public interface ISettings
	{
	}

	/// <summary>
	/// These classes are empty here, while the library's carry the data read from SMBIOS.
	/// </summary>
	public class SMBios
	{
	}

	public class BiosInformation
	{
	}

	public class SystemInformation
	{
	}

	public class SystemEnclosure
	{
	}

	public class BaseBoardInformation
	{
	}

	public class ProcessorInformation
	{
	}

	public class CacheInformation
	{
	}

	public class MemoryDevice
	{
	}
}
