/*
 * Tests Module1's vector, allocation, array destruction and string helpers. It builds their memory
 * layouts by hand with stackalloc and reads fields at fixed byte offsets. The sensor test wraps
 * real LibreHardwareMonitor sensors and reads a use count through each handle. The value test
 * pushes 300 two-long items.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Xunit;
using Lhm = LibreHardwareMonitor.Hardware;

public unsafe class VectorTests
{
	/// <summary>
	/// Filled by Destroy with each address that __ehvec_dtor passes to it.
	/// </summary>
	private static readonly List<long> destroyed = new List<long>();

	private static void Destroy(void* item)
	{
		destroyed.Add((long)item);
	}

	/// <summary>
	/// Follows the pointer stored 8 bytes into the handle and reads the int 8 bytes into its
	/// target; the tests read this int as a use count.
	/// </summary>
	private static int UseCount(Sensor* handle)
	{
		return *(int*)(*(long*)((long)handle + 8) + 8);
	}

	[Fact]
	public void SensorVectorGrowsInOrderAndReleasesItsElements()
	{
		Lhm.Computer computer = new Lhm.Computer();
		computer.Open();
		List<Lhm.ISensor> sensors = new List<Lhm.ISensor>();
		foreach (Lhm.IHardware hardware in computer.Hardware)
		{
			sensors.AddRange(hardware.Sensors);
		}
		// One stack handle per sensor; each is constructed, then pushed into the vector by
		// pointer.
		Sensor* handles = stackalloc Sensor[sensors.Count];
		std.nr vector = default;
		for (int i = 0; i < sensors.Count; i++)
		{
			Module1.ConstructSensor(handles + i, sensors[i]);
			Module1.PushBack(&vector, handles + i);
		}
		// Pushes the vector's own first element, whose address lies inside the vector's storage;
		// the checks below expect this copy to target sensors[0].
		Module1.PushBack(&vector, (Sensor*)*(long*)&vector);
		Sensor* first = (Sensor*)*(long*)&vector;
		// The second field is the end pointer, so end minus begin counts sensors.Count + 1
		// elements.
		Assert.Equal(sensors.Count + 1, (int)(((Sensor*)*(long*)((long)&vector + 8)) - first));
		for (int i = 0; i <= sensors.Count; i++)
		{
			// At i == sensors.Count the modulo wraps to 0, matching the pushed copy of the first
			// element.
			Assert.Same(sensors[i % sensors.Count], Module1.GetTarget((msclr.hl*)Module1.GetPointer((std.cl*)(first + i))));
		}
		// The first handle has two vector copies besides itself, giving 3; the second has one,
		// giving 2.
		Assert.Equal(3, UseCount(handles));
		Assert.Equal(2, UseCount(handles + 1));
		Module1.DestroyVector(&vector);
		// Destruction zeroes the begin pointer and drops each count back to 1, the handle's own.
		Assert.Equal(0L, *(long*)&vector);
		for (int i = 0; i < sensors.Count; i++)
		{
			Assert.Equal(1, UseCount(handles + i));
		}
	}

	[Fact]
	public void LargeSensorValueVectorIsAlignedAndKeepsItsValues()
	{
		std.ns vector = default;
		// Each item is two longs, i * 7 and -i, so every element can be checked after the storage
		// grows.
		long* value = stackalloc long[2];
		for (long i = 0; i < 300; i++)
		{
			value[0] = i * 7;
			value[1] = -i;
			Module1.PushBack(&vector, (SensorValue*)value);
		}
		SensorValue* first = (SensorValue*)*(long*)&vector;
		// With 300 items of 16 bytes (4800 bytes), the block start is 32-byte aligned.
		Assert.Equal(0L, (long)first % 32);
		for (long i = 0; i < 300; i++)
		{
			Assert.Equal(i * 7, Module1.ReadSensorValue(first + i));
			Assert.Equal(-i, *(long*)((long)(first + i) + 8));
		}
		Module1.DestroyVector(&vector);
		// The field 16 bytes in is zero after destruction.
		Assert.Equal(0L, *(long*)((long)&vector + 16));
	}

	[Fact]
	public void AllocateRefusesCountsPastTheMaximum()
	{
		// Each count is past the helper's limit, so the call throws OutOfMemoryException instead
		// of returning.
		Assert.Throws<OutOfMemoryException>(() => Module1.Allocate((std.oc*)null, 1152921504606846976uL));
		Assert.Throws<OutOfMemoryException>(() => Module1.GetParameterByteSize(2305843009213693952uL));
		Assert.Throws<OutOfMemoryException>(() => Module1.AllocateBytes(ulong.MaxValue - 8));
	}

	[Fact]
	public void EhvecDtorRunsLastFirst()
	{
		long* items = stackalloc long[6];
		destroyed.Clear();
		// Three 16-byte items sit at items, items + 2 and items + 4 in longs, and Destroy sees
		// them from last to first.
		Module1.__ehvec_dtor(items, 16uL, 3, &Destroy);
		Assert.Equal(new[] { (long)(items + 4), (long)(items + 2), (long)items }, destroyed);
	}

	[Fact]
	public void StringPointerIsTheInlineBufferOrTheHeapOne()
	{
		byte* text = stackalloc byte[32];
		Encoding.ASCII.GetBytes("a string past the inline buffer\0", new Span<byte>(text, 32));
		// With 15 in the last field, the text is read from the struct itself; the long layout
		// holds a pointer to the text first and 31 in both size fields.
		long* shortString = stackalloc long[4];
		shortString[0] = 0x636261;
		shortString[2] = 3;
		shortString[3] = 15;
		long* longString = stackalloc long[4];
		longString[0] = (long)text;
		longString[2] = 31;
		longString[3] = 31;
		Assert.Equal("abc", new string(Module1.GetStringPointer((std.bv*)shortString)));
		Assert.Equal("a string past the inline buffer", new string(Module1.GetStringPointer((std.bv*)longString)));
		msclr.interop.details.fh buffer;
		// A 4-byte buffer gives a non-null pointer and is then destroyed.
		Module1.ConstructBuffer(&buffer, 4uL);
		Assert.True(Module1.GetPointer(&buffer) != null);
		Module1.DestroyBuffer(&buffer);
	}
}
