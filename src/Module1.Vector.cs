/*
 * Grows, fills and frees vectors for each element type the module stores. An append runs three
 * steps in order: GetGrownCapacity decides whether a new block is needed, the element is built at
 * GetBackSlot, and CommitBack moves the old elements and advances last. DeallocateBytes treats
 * blocks of 4096 bytes or more as coming from AllocateAligned, so the byte count it is given must
 * be the one that was allocated.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Security;

// std::vector: first at +0, last at +8 and end at +16; a zeroed one is empty.
internal partial class Module1
{
	// The capacity that a full vector grows to, as MSVC does; 0 while it has room.
	internal unsafe static ulong GetGrownCapacity(void* self, ulong size)
	{
		long first = *(long*)self;
		long last = *(long*)((long)self + 8);
		long end = *(long*)((long)self + 16);
		if (last != end)
		{
			return 0uL;
		}
		// Capacity counts elements: 64 bytes of 16-byte elements is 4, which grows to 6. A zeroed
		// vector counts as full with capacity 0, and neither 0 nor 1 gains anything from half, so
		// the fallback gives 1 and 2.
		ulong capacity = (ulong)(end - first) / size;
		ulong grown = capacity + capacity / 2;
		return (grown > capacity) ? grown : (capacity + 1);
	}

	// Where the next element goes: the end of the elements, or its place in the new block.
	internal unsafe static void* GetBackSlot(void* self, void* block)
	{
		long last = *(long*)((long)self + 8);
		// The offset keeps the element's position: with 3 elements of 16 bytes, last minus first
		// is 48, so in a new block the slot is block + 48.
		return (block != null) ? (void*)((long)block + last - *(long*)self) : (void*)last;
	}

	// Counts the element placed at GetBackSlot; a new block takes the old elements over and the old block is freed.
	internal unsafe static void CommitBack(void* self, void* block, ulong capacity, ulong size)
	{
		long first = *(long*)self;
		long count = *(long*)((long)self + 8) - first;
		if (block != null)
		{
			// The old elements, counted in bytes, are moved bitwise, so their reference counts
			// stay unchanged and nothing is destroyed in the old block. The new element already
			// sits past the copied range.
			Buffer.MemoryCopy((void*)first, block, count, count);
			if (first != 0)
			{
				DeallocateBytes((void*)first, (ulong)(*(long*)((long)self + 16) - first));
			}
			*(long*)self = (long)block;
			*(long*)((long)self + 16) = (long)block + (long)(capacity * size);
		}
		*(long*)((long)self + 8) = *(long*)self + count + (long)size;
	}

	internal unsafe static void FreeVector(void* self)
	{
		long first = *(long*)self;
		// Frees by capacity (end - first) and zeroes all three pointers, so a second call does
		// nothing.
		if (first != 0)
		{
			DeallocateBytes((void*)first, (ulong)(*(long*)((long)self + 16) - first));
			*(long*)self = 0L;
			*(long*)((long)self + 8) = 0L;
			*(long*)((long)self + 16) = 0L;
		}
	}

	internal unsafe static void EmplaceElement(std.ew* self, Hardware* item)
	{
		ulong capacity = GetGrownCapacity(self, 16uL);
		// A null block means the element goes in place at last.
		Hardware* block = (capacity != 0) ? Allocate(GetAllocatorRef(self), capacity) : null;
		ConstructAt(GetAllocatorRef(self), (Hardware*)GetBackSlot(self, block), item);
		CommitBack(self, block, capacity, 16uL);
	}

	internal unsafe static void AppendElement(std.ew* self, Hardware* item)
	{
		EmplaceElement(self, item);
	}

	internal unsafe static void AppendElement(std.nr* self, Sensor* item)
	{
		ulong capacity = GetGrownCapacity(self, 16uL);
		Sensor* block = (capacity != 0) ? Allocate(GetAllocatorRef(self), capacity) : null;
		ConstructAt(GetAllocatorRef(self), (Sensor*)GetBackSlot(self, block), item);
		CommitBack(self, block, capacity, 16uL);
	}

	internal unsafe static void AppendElement(std.ns* self, SensorValue* item)
	{
		// SensorValue and Parameter elements are copied as plain values, without ConstructAt.
		ulong capacity = GetGrownCapacity(self, 16uL);
		SensorValue* block = (capacity != 0) ? Allocate(GetAllocatorRef(self), capacity) : null;
		*(SensorValue*)GetBackSlot(self, block) = *item;
		CommitBack(self, block, capacity, 16uL);
	}

	internal unsafe static void AppendElement(std.nt* self, Parameter* item)
	{
		// Parameter elements are 8 bytes; the other vectors here use 16.
		ulong capacity = GetGrownCapacity(self, 8uL);
		Parameter* block = (capacity != 0) ? Allocate(GetAllocatorRef(self), capacity) : null;
		*(Parameter*)GetBackSlot(self, block) = *item;
		CommitBack(self, block, capacity, 8uL);
	}

	internal unsafe static void AppendElement(std.nu* self, MemoryDevice* item)
	{
		ulong capacity = GetGrownCapacity(self, 16uL);
		MemoryDevice* block = (capacity != 0) ? Allocate(GetAllocatorRef(self), capacity) : null;
		ConstructAt(GetAllocatorRef(self), (MemoryDevice*)GetBackSlot(self, block), item);
		CommitBack(self, block, capacity, 16uL);
	}

	internal unsafe static void AppendElement(std.nv* self, CacheInformation* item)
	{
		ulong capacity = GetGrownCapacity(self, 16uL);
		CacheInformation* block = (capacity != 0) ? Allocate(GetAllocatorRef(self), capacity) : null;
		ConstructAt(GetAllocatorRef(self), (CacheInformation*)GetBackSlot(self, block), item);
		CommitBack(self, block, capacity, 16uL);
	}

	internal unsafe static void AppendElement(std.nw* self, CSProcessorInformation* item)
	{
		ulong capacity = GetGrownCapacity(self, 16uL);
		CSProcessorInformation* block = (capacity != 0) ? Allocate(GetAllocatorRef(self), capacity) : null;
		ConstructAt(GetAllocatorRef(self), (CSProcessorInformation*)GetBackSlot(self, block), item);
		CommitBack(self, block, capacity, 16uL);
	}

	internal unsafe static void DestroyAndFree(std.ew* self)
	{
		for (Hardware* item = (Hardware*)*(long*)self; item != (Hardware*)*(long*)((long)self + 8); item++)
		{
			DestroyElement(GetAllocatorRef(self), item);
		}
		FreeVector(self);
	}

	internal unsafe static void DestroyAndFree(std.nr* self)
	{
		for (Sensor* item = (Sensor*)*(long*)self; item != (Sensor*)*(long*)((long)self + 8); item++)
		{
			DestroyElement(GetAllocatorRef(self), item);
		}
		FreeVector(self);
	}

	internal unsafe static void DestroyAndFree(std.ns* self)
	{
		// SensorValue elements need no destruction, so only the block is freed.
		FreeVector(self);
	}

	internal unsafe static void DestroyAndFree(std.nt* self)
	{
		for (Parameter* item = (Parameter*)*(long*)self; item != (Parameter*)*(long*)((long)self + 8); item++)
		{
			DestroyElement(GetAllocatorRef(self), item);
		}
		FreeVector(self);
	}

	internal unsafe static void DestroyAndFree(std.nu* self)
	{
		for (MemoryDevice* item = (MemoryDevice*)*(long*)self; item != (MemoryDevice*)*(long*)((long)self + 8); item++)
		{
			// These elements are released straight through the control block at +8 rather than
			// through DestroyElement.
			ReleaseRefCount((std._Ref_count_base*)*(long*)((long)item + 8));
		}
		FreeVector(self);
	}

	internal unsafe static void DestroyAndFree(std.nv* self)
	{
		for (CacheInformation* item = (CacheInformation*)*(long*)self; item != (CacheInformation*)*(long*)((long)self + 8); item++)
		{
			ReleaseRefCount((std._Ref_count_base*)*(long*)((long)item + 8));
		}
		FreeVector(self);
	}

	internal unsafe static void DestroyAndFree(std.nw* self)
	{
		for (CSProcessorInformation* item = (CSProcessorInformation*)*(long*)self; item != (CSProcessorInformation*)*(long*)((long)self + 8); item++)
		{
			ReleaseRefCount((std._Ref_count_base*)*(long*)((long)item + 8));
		}
		FreeVector(self);
	}

	// Blocks of 4096 bytes and more are 32-byte aligned, with the pointer that @new gave just before them.
	internal unsafe static void* AllocateAligned(ulong bytes)
	{
		// The 39 extra bytes hold the 8-byte raw pointer plus up to 31 bytes of alignment. A sum
		// that wraps is not larger than bytes, so it is rejected.
		ulong blockSize = bytes + 39;
		if (blockSize <= bytes)
		{
			ThrowBadArrayNewLength();
		}
		long raw = (long)@new(blockSize);
		// Rounding raw + 39 down to a multiple of 32 always leaves at least 8 bytes before block:
		// raw 0x1008 gives 0x102F, which rounds to 0x1020, and the raw pointer is stored at
		// 0x1018.
		long block = (raw + 39) & ~31L;
		*(long*)(block - 8) = raw;
		return (void*)block;
	}

	internal unsafe static void DeallocateBytes(void* block, ulong bytes)
	{
		if (bytes >= 4096)
		{
			// Undoes AllocateAligned: the raw pointer stored 8 bytes before block, plus the 39
			// extra bytes, give back exactly what @new handed out.
			block = (void*)*(long*)((long)block - 8);
			bytes += 39;
		}
		delete(block, bytes);
	}

	internal static void ThrowBadArrayNewLength()
	{
		throw new OutOfMemoryException("bad array new length");
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
	{
		// Destroys from the last element back: size 16 and count 3 start at ptr + 48 and call the
		// destructor at +32, +16 and +0.
		long item = (long)ptr + (long)(size * count);
		while (count-- != 0)
		{
			item -= (long)size;
			destructor((void*)item);
		}
	}

	internal unsafe static sbyte* GetBuffer(std.dj* self)
	{
		// A value above 15 in the word at +24 means the characters live in a separate buffer whose
		// pointer is at +0; otherwise they are stored inside the object itself.
		return (*(ulong*)((long)self + 24) > 15) ? (sbyte*)*(long*)self : (sbyte*)self;
	}
}
