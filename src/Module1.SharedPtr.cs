/*
 * Gives handles the copy, move, assign and destroy behaviour of a shared pointer over inner
 * objects that each hold a GCHandle root to one managed object. ConstructSharedPtr starts the
 * count at 1, copies and assignments raise it with Interlocked, and moves hand it over untouched.
 * ReleaseRefCount frees the root, the inner object and the control block once the count reaches 0,
 * which lets the managed object be collected. The typed CopyConstruct, CopyAssign and
 * MoveConstruct overloads only forward to these helpers.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Lhm = LibreHardwareMonitor.Hardware;

// std::shared_ptr: the object pointer at +0 and the control block (std._Ref_count_base) at +8.
// The control block keeps the object that it owns at +0 and the use count at +8; every inner object
// is 8 bytes with its root at +0.
internal partial class Module1
{
	/// <summary>
	/// Takes ownership of inner with a new 16-byte control block whose count is 1. Inner must be an
	/// 8-byte object with its root already set, because the last release frees it as one.
	/// </summary>
	internal unsafe static void ConstructSharedPtr(void* self, void* inner)
	{
		std._Ref_count_base* rep = (std._Ref_count_base*)@new(16uL);
		*(long*)rep = (long)inner;
		*(int*)((long)rep + 8) = 1;
		*(long*)self = (long)inner;
		*(long*)((long)self + 8) = (long)rep;
	}

	/// <summary>
	/// A null control block is copied without touching any count, so copying an empty handle gives
	/// an empty handle.
	/// </summary>
	internal unsafe static void CopySharedPtr(void* self, void* other)
	{
		std._Ref_count_base* rep = (std._Ref_count_base*)*(long*)((long)other + 8);
		if (rep != null)
		{
			Interlocked.Increment(ref *(int*)((long)rep + 8));
		}
		*(long*)self = *(long*)other;
		*(long*)((long)self + 8) = (long)rep;
	}

	/// <summary>
	/// The old control block is read first and released only after the copy, so assigning a handle
	/// to itself never drops the object. With a count of 3, the copy raises it to 4 and the release
	/// brings it back to 3; releasing first would free an object whose count was 1.
	/// </summary>
	internal unsafe static void AssignSharedPtr(void* self, void* other)
	{
		std._Ref_count_base* old = (std._Ref_count_base*)*(long*)((long)self + 8);
		CopySharedPtr(self, other);
		ReleaseRefCount(old);
	}

	/// <summary>
	/// Hands over the pointer and control block with the count unchanged and zeroes other, so only
	/// self releases that reference later.
	/// </summary>
	internal unsafe static void MoveSharedPtr(void* self, void* other)
	{
		*(long*)self = *(long*)other;
		*(long*)((long)self + 8) = *(long*)((long)other + 8);
		*(long*)other = 0L;
		*(long*)((long)other + 8) = 0L;
	}

	/// <summary>
	/// Null is ignored. Interlocked.Decrement returns 0 to exactly one caller, and that caller
	/// frees three things in order: the GCHandle in the inner object's first 8 bytes (which unroots
	/// the managed object), then the 8-byte inner object, then the control block after
	/// DestroyRefCount.
	/// </summary>
	internal unsafe static void ReleaseRefCount(std._Ref_count_base* rep)
	{
		if (rep != null && Interlocked.Decrement(ref *(int*)((long)rep + 8)) == 0)
		{
			void* inner = (void*)*(long*)rep;
			IntPtr intPtr = new IntPtr(*(long*)inner);
			GCHandle gCHandle = (GCHandle)intPtr;
			gCHandle.Free();
			delete(inner, 8uL);
			DestroyRefCount(rep);
			delete(rep, 16uL);
		}
	}

	/// <summary>
	/// Every type passed to these overloads is handled as the 16-byte pointer-plus-control-block
	/// pair described above.
	/// </summary>
	internal unsafe static void CopyConstruct(std.cn* self, std.cn* other)
	{
		CopySharedPtr(self, other);
	}

	internal unsafe static void CopyConstruct(std.pm* self, std.pm* other)
	{
		CopySharedPtr(self, other);
	}

	internal unsafe static void CopyConstruct(Sensor* self, Sensor* other)
	{
		CopySharedPtr(self, other);
	}

	internal unsafe static void CopyConstruct(CSProcessorInformation* self, CSProcessorInformation* other)
	{
		CopySharedPtr(self, other);
	}

	internal unsafe static void CopyConstruct(CacheInformation* self, CacheInformation* other)
	{
		CopySharedPtr(self, other);
	}

	internal unsafe static void CopyConstruct(MemoryDevice* self, MemoryDevice* other)
	{
		CopySharedPtr(self, other);
	}

	internal unsafe static void CopyConstruct(Hardware* self, Hardware* other)
	{
		CopySharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.cn* self, std.cn* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.cm* self, std.cm* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.cl* self, std.cl* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.ci* self, std.ci* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.ch* self, std.ch* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.cg* self, std.cg* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.cf* self, std.cf* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.ce* self, std.ce* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.cd* self, std.cd* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.cc* self, std.cc* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.cb* self, std.cb* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.nl* self, std.nl* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void CopyAssign(std.pm* self, std.pm* other)
	{
		AssignSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.cq* self, std.cq* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.cr* self, std.cr* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.cs* self, std.cs* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.ct* self, std.ct* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.cu* self, std.cu* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.cv* self, std.cv* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.cw* self, std.cw* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.cx* self, std.cx* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.cy* self, std.cy* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.ck* self, std.ck* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.cz* self, std.cz* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.da* self, std.da* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.db* self, std.db* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.fj* self, std.fj* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.hq* self, std.hq* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.nm* self, std.nm* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.pn* self, std.pn* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void MoveConstruct(std.hp* self, std.hp* other)
	{
		MoveSharedPtr(self, other);
	}

	internal unsafe static void Destruct(Sensor* self)
	{
		ReleaseRefCount((std._Ref_count_base*)*(long*)((long)self + 8));
	}

	internal unsafe static void Destruct(Hardware* self)
	{
		ReleaseRefCount((std._Ref_count_base*)*(long*)((long)self + 8));
	}

	/// <summary>
	/// Computer holds two handles. The one at +24 (control block at +32) is released first, then
	/// the one at +8 (control block at +16) through Destruct(IComputer*). Both root the same
	/// Lhm.Computer, so it becomes collectible only after both are released.
	/// </summary>
	internal unsafe static void Destruct(Computer* self)
	{
		ReleaseRefCount((std._Ref_count_base*)*(long*)((long)self + 32));
		Destruct((IComputer*)self);
	}

	internal unsafe static void Destruct(IComputer* self)
	{
		ReleaseRefCount((std._Ref_count_base*)*(long*)((long)self + 16));
	}

	/// <summary>
	/// Roots sensor in a new 8-byte inner object and hands that object to a handle with a count of
	/// 1. The sensor stays reachable until the last copy of that handle is released.
	/// </summary>
	internal unsafe static Sensor* ConstructSensor(Sensor* self, Lhm.ISensor sensor)
	{
		innerSensor* inner = (innerSensor*)@new(8uL);
		ConstructRoot((msclr.hl*)inner);
		SetTarget((msclr.hl*)inner, sensor);
		ConstructSharedPtr(self, inner);
		return self;
	}

	internal unsafe static Hardware* ConstructHardware(Hardware* self, Lhm.IHardware hardware)
	{
		innerHardware* inner = (innerHardware*)@new(8uL);
		ConstructRoot((msclr.hn*)inner);
		SetTarget((msclr.hn*)inner, hardware);
		ConstructSharedPtr(self, inner);
		return self;
	}

	internal unsafe static Identifier* ConstructIdentifier(Identifier* self, Lhm.Identifier identifier)
	{
		innerIdentifier* inner = (innerIdentifier*)@new(8uL);
		ConstructRoot((msclr.io*)inner);
		SetTarget((msclr.io*)inner, identifier);
		ConstructSharedPtr(self, inner);
		return self;
	}

	/// <summary>
	/// Creates a Lhm.Computer without opening it and roots it twice: through an inner interface
	/// object in the handle at +8, and through an inner computer object in the handle at +24. The
	/// word at +0 is zeroed, which gives the 40-byte layout.
	/// </summary>
	internal unsafe static Computer* ConstructComputer(Computer* self)
	{
		Lhm.Computer computer = new Lhm.Computer();
		*(long*)self = 0L;
		innerComputerInterface* computerInterface = (innerComputerInterface*)@new(8uL);
		ConstructRoot((msclr.ho*)computerInterface);
		SetTarget((msclr.ho*)computerInterface, computer);
		ConstructSharedPtr((void*)((long)self + 8), computerInterface);
		innerComputer* inner = (innerComputer*)@new(8uL);
		ConstructRoot((msclr.iq*)inner);
		SetTarget((msclr.iq*)inner, computer);
		ConstructSharedPtr((void*)((long)self + 24), inner);
		return self;
	}
}
