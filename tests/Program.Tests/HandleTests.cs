/*
 * xUnit checks of the handle reference counts. UseCount reads the count through the control block
 * pointer at +8 of a handle, and whether a target is still alive is seen through a WeakReference
 * after a forced collection. The helpers that create managed objects are NoInlining, so no local
 * in the test keeps the object reachable and only the native roots do.
 */
using System;
using System.Runtime.CompilerServices;
using Xunit;
using Lhm = LibreHardwareMonitor.Hardware;

public unsafe class HandleTests
{
	private static int UseCount(void* handle)
	{
		return *(int*)(*(long*)((long)handle + 8) + 8);
	}

	private static Lhm.Identifier Target(Identifier* handle)
	{
		return Module1.GetTarget((msclr.io*)Module1.GetPointer((std.cn*)handle));
	}

	private static bool IsCollected(WeakReference reference)
	{
		GC.Collect();
		GC.WaitForPendingFinalizers();
		return !reference.IsAlive;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static WeakReference ConstructIdentifier(Identifier* handle)
	{
		Lhm.Identifier identifier = new Lhm.Identifier("test");
		Module1.ConstructIdentifier(handle, identifier);
		return new WeakReference(identifier);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static WeakReference ConstructSensor(Sensor* handle)
	{
		Lhm.Computer computer = new Lhm.Computer();
		computer.Open();
		// Needs a machine where Open finds hardware, since it takes the first sensor of the first
		// hardware.
		Lhm.ISensor sensor = computer.Hardware[0].Sensors[0];
		Module1.ConstructSensor(handle, sensor);
		return new WeakReference(sensor);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static WeakReference ConstructComputer(Computer* handle)
	{
		Module1.ConstructComputer(handle);
		Lhm.Computer computer = Module1.GetTarget((msclr.iq*)Module1.GetPointer((std.hj*)((long)handle + 24)));
		Assert.Same(computer, Module1.GetTarget((msclr.ho*)Module1.GetPointer((std.bx*)((long)handle + 8))));
		return new WeakReference(computer);
	}

	[Fact]
	public void CopiesReachTheSameObject()
	{
		Identifier first;
		Identifier copy;
		ConstructIdentifier(&first);
		Module1.Copy(&copy, &first);
		Assert.Same(Target(&first), Target(&copy));
		Assert.Equal(2, UseCount(&first));
	}

	[Fact]
	public void AssigningDropsTheOldObjectOnlyWithItsLastHandle()
	{
		Identifier first;
		Identifier second;
		Identifier other;
		ConstructIdentifier(&first);
		WeakReference old = ConstructIdentifier(&second);
		Module1.Copy(&other, &second);
		Module1.Assign(&second, &first);
		Assert.False(IsCollected(old));
		Assert.Same(Target(&first), Target(&second));
		Module1.Assign(&other, &first);
		Assert.True(IsCollected(old));
		Assert.Equal(3, UseCount(&first));
		Module1.Assign(&first, &first);
		Assert.Equal(3, UseCount(&first));
		Assert.NotNull(Target(&first));
	}

	[Fact]
	public void MoveLeavesTheSourceNull()
	{
		Sensor source;
		Sensor target;
		ConstructSensor(&source);
		innerSensor* inner = Module1.GetPointer((std.cl*)&source);
		Module1.MovePtr((std.cl*)&target, (std.cl*)&source);
		Assert.True(Module1.IsNull((std.cl*)&source, null));
		Assert.True(Module1.GetPointer((std.cl*)&target) == inner);
		Assert.Equal(1, UseCount(&target));
	}

	[Fact]
	public void DeletingDestructorsFreeTheRoots()
	{
		Sensor* sensor = (Sensor*)Module1.@new(16uL);
		Sensor* copy = (Sensor*)Module1.@new(16uL);
		WeakReference sensorTarget = ConstructSensor(sensor);
		Module1.ConstructObject(copy, sensor);
		Module1.DeletingDestructor(sensor, 1u);
		Assert.False(IsCollected(sensorTarget));
		Module1.DeletingDestructor(copy, 1u);
		Assert.True(IsCollected(sensorTarget));
		Computer* computer = (Computer*)Module1.@new(40uL);
		WeakReference computerTarget = ConstructComputer(computer);
		Module1.DeletingDestructor(computer, 1u);
		Assert.True(IsCollected(computerTarget));
	}
}
