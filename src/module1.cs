/*
 * Connects native memory layouts to managed LibreHardwareMonitor objects. Most methods treat a
 * struct pointer as a single 64-bit slot that holds either a raw native pointer or a GCHandle, and
 * they read, swap, copy or free that slot. Allocation helpers return null for zero bytes, send
 * requests under 4096 bytes to @new and larger ones to AllocateAligned, and first check element
 * counts so that count times element size cannot overflow. ConstructVisitor stores managed visitor
 * objects in handles inside a native object, and ConnectVisitorCallbacks must run after it to wire
 * up the delegates. Module load and unload share the counters initialized, uninitialized and
 * loadedDomainCount, plus a reference-counted lock whose GCHandle lives in lockHandle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Lhm = LibreHardwareMonitor.Hardware;

internal partial class Module1
{
	/// <summary>
	/// Partner of initialized. DomainUnload sets it to 1 with Interlocked.Exchange so the unload
	/// work runs at most once, even when unload events race on several threads. ResetUninitialized
	/// sets it back to 0. FixedAddressValueType keeps this static at one fixed address for its
	/// whole lifetime, as it does for every field below.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	/// <summary>
	/// Progress marker that ResetInitializedVtables puts back to NotStarted. The other Progress
	/// fields here follow the same pattern through their own Reset methods.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedVtables;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedNative;

	/// <summary>
	/// Gate for DomainUnload. While it is 0, an unload event does nothing at all, not even the app
	/// exit callback. ResetInitialized clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedPerThread;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedPerProcess;

	/// <summary>
	/// End cursor of the app-domain exit list. _initatexit_app_domain sets it equal to the begin
	/// pointer, so begin equal to end means the list has no entries yet.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// GCHandle of the lock object, stored as a raw pointer. Null means no lock exists.
	/// GetLockHandle reports that case as a null result, and SetLockObject forces this null before
	/// it allocates a new handle.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* lockHandle;

	/// <summary>
	/// Count of outstanding lock references. AddLockReference resets it to 0 when it creates the
	/// lock and then adds one. RemoveLockReference frees the lock handle when the count drops back
	/// to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;

	/// <summary>
	/// Capacity of the app-domain exit list, counted in entries. It is set to 32, the number of
	/// eight-byte entries that fit in the 256 bytes _initatexit_app_domain allocates.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list. It is kept in EncodePointer form, so it must pass through
	/// DecodePointer before anyone dereferences it.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Windows pointer decoding. It reverses EncodePointer and is needed for any pointer stored
	/// encoded, such as the exit list starts set in _initatexit_m and _initatexit_app_domain.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Windows pointer encoding, applied to each exit list start before that start is kept in a
	/// static field.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// The msvcrt imports below give no EntryPoint, so the C# method name is the native symbol
	/// looked up, called with the Cdecl convention. Renaming one of these methods changes which
	/// native symbol is bound.
	/// </summary>
	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrDestroy(void* pointer);

	/// <summary>
	/// Sized release of native memory. The DeletingDestructor methods pass the byte size of their
	/// object type alongside the pointer, for example 24 for IComputer and 40 for Computer.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* pointer, ulong size);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* destination, void* source);

	/// <summary>
	/// Two-argument DeleteArray takes a size as well. DestroyBuffer uses the one-argument overload
	/// further down.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DeleteArray(void* pointer, ulong size);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* data);

	/// <summary>
	/// Standard Windows wide-to-multibyte conversion. Because SetLastError is set, the failure code
	/// can be read through Marshal.GetLastWin32Error after a zero return.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCharToMultiByte(uint codePage, uint flags, char* wideChars, int wideCount, sbyte* multiBytes, int multiByteCount, sbyte* defaultChar, int* usedDefaultChar);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

	/// <summary>
	/// Array allocation used by ConstructBuffer. DestroyBuffer releases that memory with the
	/// one-argument DeleteArray, so the two calls must stay paired.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* NewArray(ulong size);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeString(sbyte* text);

	/// <summary>
	/// Plain native allocation used by NewBytes, by every Allocate path for requests under 4096
	/// bytes, and by ConstructVisitor for its 32-byte object.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(ulong size);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _invoke_watson(char* expression, char* function, char* file, uint line, ulong reserved);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DeleteArray(void* pointer);

	/// <summary>
	/// Unlike a plain copy, memmove gives a correct result even when the source and destination
	/// ranges overlap.
	/// </summary>
	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* destination, void* source, ulong count);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* pointers);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void** __current_exception_context();

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void** __current_exception();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	/// <summary>
	/// Blocks the calling thread for the given number of milliseconds through the Windows Sleep
	/// call.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint milliseconds);

	[DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	internal unsafe static void* @new(ulong size, void* where, c.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Passes the exception slot straight to the native destroy routine. Nothing is reset here, so
	/// the slot must not be destroyed twice.
	/// </summary>
	internal unsafe static void DestroyExceptionPtr(std.exception_ptr* self)
	{
		__ExceptionPtrDestroy(self);
	}

	/// <summary>
	/// Copies the single 8-byte word at other into self and returns self, so calls can be chained
	/// like an assignment.
	/// </summary>
	internal unsafe static std._Iterator_base12* Assign(std._Iterator_base12* self, std._Iterator_base12* other)
	{
		*(long*)self = *(long*)other;
		return self;
	}

	/// <summary>
	/// Copy construction for Identifier. Both objects are reinterpreted as their single wrapped
	/// member, which is copy-constructed, and self is returned. Assign below uses copy assignment
	/// instead, which expects self to be initialized already.
	/// </summary>
	internal unsafe static Identifier* Copy(Identifier* self, Identifier* other)
	{
		CopyConstruct((std.cn*)self, (std.cn*)other);
		return self;
	}

	internal unsafe static Identifier* Assign(Identifier* self, Identifier* other)
	{
		CopyAssign((std.cn*)self, (std.cn*)other);
		return self;
	}

	/// <summary>
	/// Despite the name Copy, this uses CopyAssign, not CopyConstruct. Self must already hold a
	/// valid value before the call, unlike with Copy(Identifier*).
	/// </summary>
	internal unsafe static CsControl* Copy(CsControl* self, CsControl* other)
	{
		CopyAssign((std.cm*)self, (std.cm*)other);
		return self;
	}

	/// <summary>
	/// Returns the first 8 bytes of the sensor value as a signed 64-bit integer, without
	/// interpreting them in any way.
	/// </summary>
	internal unsafe static long ReadSensorValue(SensorValue* self)
	{
		return *(long*)self;
	}

	/// <summary>
	/// Each Copy overload from here to SMBios reinterprets both objects as their one wrapped member
	/// and copy-assigns it. The target must therefore already be constructed. All of them return
	/// self.
	/// </summary>
	internal unsafe static Sensor* Copy(Sensor* self, Sensor* other)
	{
		CopyAssign((std.cl*)self, (std.cl*)other);
		return self;
	}

	internal unsafe static BiosInformation* Copy(BiosInformation* self, BiosInformation* other)
	{
		CopyAssign((std.ci*)self, (std.ci*)other);
		return self;
	}

	internal unsafe static SystemInformation* Copy(SystemInformation* self, SystemInformation* other)
	{
		CopyAssign((std.ch*)self, (std.ch*)other);
		return self;
	}

	internal unsafe static SystemEnclosure* Copy(SystemEnclosure* self, SystemEnclosure* other)
	{
		CopyAssign((std.cg*)self, (std.cg*)other);
		return self;
	}

	internal unsafe static BaseBoardInformation* Copy(BaseBoardInformation* self, BaseBoardInformation* other)
	{
		CopyAssign((std.cf*)self, (std.cf*)other);
		return self;
	}

	internal unsafe static CSProcessorInformation* Copy(CSProcessorInformation* self, CSProcessorInformation* other)
	{
		CopyAssign((std.ce*)self, (std.ce*)other);
		return self;
	}

	internal unsafe static CacheInformation* Copy(CacheInformation* self, CacheInformation* other)
	{
		CopyAssign((std.cd*)self, (std.cd*)other);
		return self;
	}

	internal unsafe static MemoryDevice* Copy(MemoryDevice* self, MemoryDevice* other)
	{
		CopyAssign((std.cc*)self, (std.cc*)other);
		return self;
	}

	internal unsafe static SMBios* Copy(SMBios* self, SMBios* other)
	{
		CopyAssign((std.cb*)self, (std.cb*)other);
		return self;
	}

	/// <summary>
	/// Runs the destructor, then frees the 24-byte block only when bit 0 of flags is set. With
	/// flags 0 the memory stays with the caller. Self is returned in both cases; the other bits of
	/// flags are never examined.
	/// </summary>
	internal unsafe static void* DeletingDestructor(IComputer* self, uint flags)
	{
		Destruct(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 24uL);
		}
		return self;
	}

	/// <summary>
	/// Identity forwarding helpers. They return their argument unchanged and only keep call sites
	/// uniform.
	/// </summary>
	internal unsafe static std.cj* Forward(std.cj* arg)
	{
		return arg;
	}

	internal unsafe static std.cn* Forward(std.cn* arg)
	{
		return arg;
	}

	/// <summary>
	/// Each MovePtr overload reinterprets both holders as a second holder type with the same layout
	/// and move-constructs through it. The two casts in one call must always name the same type.
	/// </summary>
	internal unsafe static void MovePtr(std.bx* self, std.bx* other)
	{
		MoveConstruct((std.cq*)self, (std.cq*)other);
	}

	internal unsafe static void MovePtr(std.cb* self, std.cb* other)
	{
		MoveConstruct((std.cr*)self, (std.cr*)other);
	}

	internal unsafe static void MovePtr(std.cc* self, std.cc* other)
	{
		MoveConstruct((std.cs*)self, (std.cs*)other);
	}

	internal unsafe static void MovePtr(std.cd* self, std.cd* other)
	{
		MoveConstruct((std.ct*)self, (std.ct*)other);
	}

	internal unsafe static void MovePtr(std.ce* self, std.ce* other)
	{
		MoveConstruct((std.cu*)self, (std.cu*)other);
	}

	internal unsafe static void MovePtr(std.cf* self, std.cf* other)
	{
		MoveConstruct((std.cv*)self, (std.cv*)other);
	}

	internal unsafe static void MovePtr(std.cg* self, std.cg* other)
	{
		MoveConstruct((std.cw*)self, (std.cw*)other);
	}

	internal unsafe static void MovePtr(std.ch* self, std.ch* other)
	{
		MoveConstruct((std.cx*)self, (std.cx*)other);
	}

	internal unsafe static void MovePtr(std.ci* self, std.ci* other)
	{
		MoveConstruct((std.cy*)self, (std.cy*)other);
	}

	internal unsafe static void MovePtr(std.cj* self, std.cj* other)
	{
		MoveConstruct((std.ck*)self, (std.ck*)other);
	}

	internal unsafe static void MovePtr(std.cl* self, std.cl* other)
	{
		MoveConstruct((std.cz*)self, (std.cz*)other);
	}

	internal unsafe static void MovePtr(std.cm* self, std.cm* other)
	{
		MoveConstruct((std.da*)self, (std.da*)other);
	}

	internal unsafe static void MovePtr(std.cn* self, std.cn* other)
	{
		MoveConstruct((std.db*)self, (std.db*)other);
	}

	/// <summary>
	/// Allocator copy does nothing and returns self, because no allocator state is read or written
	/// here.
	/// </summary>
	[SpecialName]
	internal unsafe static std.dl* CopyAllocator(std.dl* self, std.dl* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.dk* CopyAllocator(std.dk* self, std.dk* other)
	{
		return self;
	}

	/// <summary>
	/// Exchanges two stored pointers in three steps through a temporary. Every Swap overload below
	/// repeats this pattern for a different pointee type, and a swap of a slot with itself leaves
	/// it unchanged.
	/// </summary>
	internal unsafe static void Swap(innerComputerInterface** left, innerComputerInterface** right)
	{
		innerComputerInterface* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(std._Ref_count_base** left, std._Ref_count_base** right)
	{
		std._Ref_count_base* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerSMBios** left, innerSMBios** right)
	{
		innerSMBios* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerMemoryDevice** left, innerMemoryDevice** right)
	{
		innerMemoryDevice* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerCacheInformation** left, innerCacheInformation** right)
	{
		innerCacheInformation* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerProcessorInformation** left, innerProcessorInformation** right)
	{
		innerProcessorInformation* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerBaseBoardInformation** left, innerBaseBoardInformation** right)
	{
		innerBaseBoardInformation* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerSystemEnclosure** left, innerSystemEnclosure** right)
	{
		innerSystemEnclosure* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerSystemInformation** left, innerSystemInformation** right)
	{
		innerSystemInformation* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerBiosInformation** left, innerBiosInformation** right)
	{
		innerBiosInformation* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerSettings** left, innerSettings** right)
	{
		innerSettings* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerSensor** left, innerSensor** right)
	{
		innerSensor* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerCsControl** left, innerCsControl** right)
	{
		innerCsControl* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static void Swap(innerIdentifier** left, innerIdentifier** right)
	{
		innerIdentifier* value = *left;
		*left = *right;
		*right = value;
	}

	/// <summary>
	/// Each AddressOf overload returns the pointer it receives, since the argument already is the
	/// address.
	/// </summary>
	internal unsafe static innerComputerInterface** AddressOf(innerComputerInterface** arg)
	{
		return arg;
	}

	internal unsafe static std._Ref_count_base** AddressOf(std._Ref_count_base** arg)
	{
		return arg;
	}

	internal unsafe static innerSMBios** AddressOf(innerSMBios** arg)
	{
		return arg;
	}

	internal unsafe static innerMemoryDevice** AddressOf(innerMemoryDevice** arg)
	{
		return arg;
	}

	internal unsafe static innerCacheInformation** AddressOf(innerCacheInformation** arg)
	{
		return arg;
	}

	internal unsafe static innerProcessorInformation** AddressOf(innerProcessorInformation** arg)
	{
		return arg;
	}

	internal unsafe static innerBaseBoardInformation** AddressOf(innerBaseBoardInformation** arg)
	{
		return arg;
	}

	internal unsafe static innerSystemEnclosure** AddressOf(innerSystemEnclosure** arg)
	{
		return arg;
	}

	internal unsafe static innerSystemInformation** AddressOf(innerSystemInformation** arg)
	{
		return arg;
	}

	internal unsafe static innerBiosInformation** AddressOf(innerBiosInformation** arg)
	{
		return arg;
	}

	internal unsafe static innerSettings** AddressOf(innerSettings** arg)
	{
		return arg;
	}

	internal unsafe static innerSensor** AddressOf(innerSensor** arg)
	{
		return arg;
	}

	internal unsafe static innerCsControl** AddressOf(innerCsControl** arg)
	{
		return arg;
	}

	internal unsafe static innerIdentifier** AddressOf(innerIdentifier** arg)
	{
		return arg;
	}

	/// <summary>
	/// Another placement overload. Only the tag type differs, and where is returned untouched.
	/// </summary>
	internal unsafe static void* @new(ulong size, void* where, x.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Tagless placement form. Like the others, it returns where and allocates nothing.
	/// </summary>
	internal unsafe static void* @new(ulong size, void* where)
	{
		return where;
	}

	internal unsafe static void* NewBytes(ulong bytes)
	{
		return @new(bytes);
	}

	/// <summary>
	/// Container-proxy bookkeeping. This method and the neighbouring proxy and string
	/// construct/destroy methods do nothing, or only return self.
	/// </summary>
	internal unsafe static void ConstructContainer(std._Container_base0* self)
	{
	}

	internal unsafe static void SwapContainerProxy(std._Container_base0* self, std._Container_base0* other)
	{
	}

	internal unsafe static void AllocContainerProxy(std._Container_base0* self, std._Fake_allocator* allocator)
	{
	}

	internal unsafe static std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return self;
	}

	internal unsafe static void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* self)
	{
	}

	internal unsafe static void DestroyStringVal(std.df* self)
	{
	}

	internal unsafe static void DestroyStringData(std.dj* self)
	{
	}

	internal unsafe static std.dk* Forward(std.dk* arg)
	{
		return arg;
	}

	internal unsafe static void DestroyStringBuffer(std.dj._Bxty* self)
	{
	}

	/// <summary>
	/// The allocator sits at the same address as the object, so the pointer is reinterpreted and no
	/// field is read.
	/// </summary>
	internal unsafe static std.dk* GetAllocator(std.bv* self)
	{
		return (std.dk*)self;
	}

	internal unsafe static std.dk* CopyAllocator(std.dk* self)
	{
		return self;
	}

	/// <summary>
	/// Identity conversion: the length passes through unchanged.
	/// </summary>
	internal static ulong ConvertSize(ulong length)
	{
		return length;
	}

	internal unsafe static std.dk* Move(std.dk* arg)
	{
		return arg;
	}

	/// <summary>
	/// Allocates one more unit than the stored capacity and then puts capacity back. For capacity
	/// 15 it requests 16 bytes and leaves *capacity at 15 on return. The write through the pointer
	/// is visible to the caller only while Allocate runs.
	/// </summary>
	internal unsafe static sbyte* AllocateForCapacity(std.dk* allocator, ulong* capacity)
	{
		*(long*)capacity = *(long*)capacity + 1;
		ulong count = (ulong)(*(long*)capacity);
		sbyte* result = Allocate(allocator, count);
		*(long*)capacity = *(long*)capacity + -1;
		return result;
	}

	/// <summary>
	/// Copies the 8-byte pointer value from source to target. Whatever target held before is
	/// overwritten without being released.
	/// </summary>
	internal unsafe static void ConstructCharPointer(sbyte** target, sbyte** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static sbyte* Unfancy(sbyte* pointer)
	{
		return pointer;
	}

	internal unsafe static std.dj* Forward(std.dj* value)
	{
		return value;
	}

	internal unsafe static void AssignCharPointer(sbyte** target, sbyte** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static std.dk* GetAllocator(std.df* self)
	{
		return (std.dk*)self;
	}

	internal unsafe static void ConstructStringBuffer(std.dj._Bxty* self)
	{
	}

	internal unsafe static void ConstructStringData(std.dj* self)
	{
	}

	/// <summary>
	/// Returns the address of the larger value, not the value itself. On a tie it returns left:
	/// with *left = 5 and *right = 5, the result is left.
	/// </summary>
	internal unsafe static ulong* MaxOf(ulong* left, ulong* right)
	{
		ulong* result = ((*left >= *right) ? left : right);
		return result;
	}

	internal unsafe static void PropagateAllocator(std.bv* self, std.bv* other)
	{
	}

	/// <summary>
	/// Reports long.MaxValue as the size limit, half the range that MaxSize(std.dk*) reports with
	/// ulong.MaxValue.
	/// </summary>
	internal unsafe static ulong MaxSize(std.bv* self)
	{
		return 9223372036854775807uL;
	}

	/// <summary>
	/// Copies exactly one byte from right to left.
	/// </summary>
	internal unsafe static void AssignChar(sbyte* left, sbyte* right)
	{
		*left = *right;
	}

	/// <summary>
	/// Dereferences count and forwards it to Allocate, so a count of 0 yields null.
	/// </summary>
	internal unsafe static sbyte* AllocateCount(std.dk* allocator, ulong* count)
	{
		return Allocate(allocator, *count);
	}

	internal unsafe static sbyte** Forward(sbyte** value)
	{
		return value;
	}

	internal unsafe static sbyte** Move(sbyte** arg)
	{
		return arg;
	}

	internal unsafe static sbyte** AddressOf(sbyte** arg)
	{
		return arg;
	}

	/// <summary>
	/// Does nothing: the pointer in target is neither freed nor cleared.
	/// </summary>
	internal unsafe static void DestroyCharPointer(sbyte** target)
	{
	}

	/// <summary>
	/// Largest signed 64-bit difference, equal to long.MaxValue.
	/// </summary>
	internal static long MaxDifference()
	{
		return 9223372036854775807L;
	}

	/// <summary>
	/// Returns the address of the smaller value. The test is right &gt;= left, so a tie also
	/// returns left, the same as MaxOf.
	/// </summary>
	internal unsafe static ulong* MinOf(ulong* left, ulong* right)
	{
		ulong* result = ((*right >= *left) ? left : right);
		return result;
	}

	internal unsafe static ulong MaxSize(std.dk* allocator)
	{
		return ulong.MaxValue;
	}

	internal unsafe static std.dk* GetAllocatorRef(std.bv* self)
	{
		return (std.dk*)self;
	}

	internal unsafe static std.dk* GetAllocatorRef(std.df* self)
	{
		return (std.dk*)self;
	}

	internal unsafe static sbyte* Allocate(std.dk* self, ulong count)
	{
		void* result = ((count != 0) ? ((count >= 4096) ? AllocateAligned(count) : @new(count)) : null);
		return (sbyte*)result;
	}

	internal unsafe static void* AllocateBytes(ulong bytes)
	{
		if (bytes == 0)
		{
			return null;
		}
		if (bytes >= 4096)
		{
			return AllocateAligned(bytes);
		}
		return @new(bytes);
	}

	internal static ulong ConvertCount(ulong count)
	{
		return count;
	}

	/// <summary>
	/// True when the holder's 8-byte pointer is zero. The second parameter is never read. Every
	/// IsNull overload here uses this same test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.fb* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Reads the raw pointer held in the first 8 bytes. There is no check, so a zero slot yields a
	/// null pointer.
	/// </summary>
	internal unsafe static innerGroup* GetPointer(std.fb* self)
	{
		return (innerGroup*)*(long*)self;
	}

	/// <summary>
	/// Turns the 8-byte slot back into a GCHandle and casts its target to IGroup. The slot must
	/// hold a live handle, and a target of any other type makes the cast throw
	/// InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Lhm.IGroup GetTarget(fe* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IGroup)gCHandle.Target;
	}

	/// <summary>
	/// Frees the GCHandle in the slot and then zeroes the slot, so the target can be collected and
	/// zero checks see an empty slot. It must not be called again on the same slot, because the
	/// slot would then hold zero instead of a handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(fe* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Copy construction of a handle slot. It allocates a fresh GCHandle to the same target that
	/// other refers to and stores it in self. Self and other then own separate handles, and each
	/// needs its own FreeRoot. Every two-argument ConstructRoot overload that follows works the
	/// same way for a different slot type.
	/// </summary>
	[SpecialName]
	internal unsafe static fg* ConstructRoot(fg* self, fg* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	/// <summary>
	/// Hands over ownership. It returns the stored pointer and zeroes the slot, so a later
	/// DestroyBuffer on this holder passes null instead of the buffer.
	/// </summary>
	internal unsafe static sbyte* Release(msclr.interop.details.fh* self)
	{
		sbyte* result = (sbyte*)*(long*)self;
		*(long*)self = 0L;
		return result;
	}

	internal unsafe static sbyte* GetPointer(msclr.interop.details.fh* self)
	{
		return (sbyte*)*(long*)self;
	}

	/// <summary>
	/// Releases the stored buffer with DeleteArray. It pairs with ConstructBuffer, which filled the
	/// slot from NewArray.
	/// </summary>
	internal unsafe static void DestroyBuffer(msclr.interop.details.fh* self)
	{
		DeleteArray((void*)*(long*)self);
	}

	/// <summary>
	/// Allocates size bytes through NewArray and stores the result in the slot. Any earlier pointer
	/// in the slot is overwritten without being released.
	/// </summary>
	internal unsafe static msclr.interop.details.fh* ConstructBuffer(msclr.interop.details.fh* self, ulong size)
	{
		*(long*)self = (long)NewArray(size);
		return self;
	}

	[SpecialName]
	internal unsafe static fe* ConstructRoot(fe* self, fe* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fk* ConstructRoot(fk* self, fk* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fl* ConstructRoot(fl* self, fl* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fm* ConstructRoot(fm* self, fm* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fn* ConstructRoot(fn* self, fn* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fo* ConstructRoot(fo* self, fo* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fp* ConstructRoot(fp* self, fp* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fq* ConstructRoot(fq* self, fq* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fr* ConstructRoot(fr* self, fr* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fs* ConstructRoot(fs* self, fs* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static ft* ConstructRoot(ft* self, ft* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fu* ConstructRoot(fu* self, fu* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fv* ConstructRoot(fv* self, fv* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fw* ConstructRoot(fw* self, fw* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fx* ConstructRoot(fx* self, fx* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fy* ConstructRoot(fy* self, fy* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static fz* ConstructRoot(fz* self, fz* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static ga* ConstructRoot(ga* self, ga* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static gb* ConstructRoot(gb* self, gb* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static gc* ConstructRoot(gc* self, gc* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static gd* ConstructRoot(gd* self, gd* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	internal unsafe static innerGroup* GetPointer(std.fj* self)
	{
		return (innerGroup*)*(long*)self;
	}

	/// <summary>
	/// Moves the held pointer by reinterpreting both holders as std.fj and move-constructing
	/// through that type.
	/// </summary>
	internal unsafe static void MovePtr(std.fb* self, std.fb* other)
	{
		MoveConstruct((std.fj*)self, (std.fj*)other);
	}

	internal unsafe static void Swap(innerGroup** left, innerGroup** right)
	{
		innerGroup* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static innerGroup** AddressOf(innerGroup** arg)
	{
		return arg;
	}

	internal unsafe static void* @new(ulong size, void* where, j.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Destruction of the reference-count base does nothing here.
	/// </summary>
	internal unsafe static void DestroyRefCount(std._Ref_count_base* self)
	{
	}

	/// <summary>
	/// Always returns null, whatever type is asked for.
	/// </summary>
	internal unsafe static void* GetDeleter(std._Ref_count_base* self, type_info* type)
	{
		return null;
	}

	/// <summary>
	/// Same pattern as the IComputer version, but releases 40 bytes when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeletingDestructor(Computer* self, uint flags)
	{
		Destruct(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 40uL);
		}
		return self;
	}

	/// <summary>
	/// Each GetPointer overload in this group reinterprets the first 8 bytes of the holder as a
	/// typed native pointer. None of them checks for null.
	/// </summary>
	internal unsafe static innerComputerInterface* GetPointer(std.bx* self)
	{
		return (innerComputerInterface*)*(long*)self;
	}

	internal unsafe static innerHardware* GetPointer(std.hi* self)
	{
		return (innerHardware*)*(long*)self;
	}

	internal unsafe static innerSensor* GetPointer(std.cl* self)
	{
		return (innerSensor*)*(long*)self;
	}

	[SpecialName]
	internal unsafe static msclr.hk* ConstructRoot(msclr.hk* self, msclr.hk* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	/// <summary>
	/// Replaces the target of the existing handle in place rather than allocating a new handle. The
	/// slot must already hold a live handle, for example one made by ConstructRoot(self). Every
	/// SetTarget overload returns self and follows this pattern.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.hl* SetTarget(msclr.hl* self, Lhm.ISensor value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.hm* SetTarget(msclr.hm* self, Lhm.IParameter value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, the same two-step teardown that every FreeRoot
	/// overload uses.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.hm* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates a handle with a null target, so later SetTarget calls have a handle to fill. Each
	/// single-argument ConstructRoot overload does the same; the handle still needs FreeRoot even
	/// if no target is ever set.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static msclr.hm* ConstructRoot(msclr.hm* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.hn* SetTarget(msclr.hn* self, Lhm.IHardware value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ho* SetTarget(msclr.ho* self, Lhm.IComputer value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	internal unsafe static innerComputerInterface* Forward(innerComputerInterface* value)
	{
		return value;
	}

	internal unsafe static innerHardware* Forward(innerHardware* value)
	{
		return value;
	}

	internal unsafe static innerSensor* Forward(innerSensor* value)
	{
		return value;
	}

	internal unsafe static std.bx* Forward(std.bx* arg)
	{
		return arg;
	}

	internal unsafe static std.cl* Forward(std.cl* arg)
	{
		return arg;
	}

	internal unsafe static std.hi* Forward(std.hi* arg)
	{
		return arg;
	}

	/// <summary>
	/// Moves the held computer pointer by reinterpreting both holders as std.hq.
	/// </summary>
	internal unsafe static void MovePtr(std.hj* self, std.hj* other)
	{
		MoveConstruct((std.hq*)self, (std.hq*)other);
	}

	[SpecialName]
	internal unsafe static msclr.hx* ConstructRoot(msclr.hx* self, msclr.hx* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.hy* ConstructRoot(msclr.hy* self, msclr.hy* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.hz* ConstructRoot(msclr.hz* self, msclr.hz* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ia* ConstructRoot(msclr.ia* self, msclr.ia* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ib* ConstructRoot(msclr.ib* self, msclr.ib* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ic* ConstructRoot(msclr.ic* self, msclr.ic* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ie* ConstructRoot(msclr.ie* self, msclr.ie* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ig* ConstructRoot(msclr.ig* self, msclr.ig* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ih* ConstructRoot(msclr.ih* self, msclr.ih* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ii* ConstructRoot(msclr.ii* self, msclr.ii* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ij* ConstructRoot(msclr.ij* self, msclr.ij* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ik* ConstructRoot(msclr.ik* self, msclr.ik* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.il* ConstructRoot(msclr.il* self, msclr.il* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRoot(msclr.hl* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SpecialName]
	internal unsafe static msclr.hl* ConstructRoot(msclr.hl* self, msclr.hl* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.im* ConstructRoot(msclr.im* self, msclr.im* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.hm* ConstructRoot(msclr.hm* self, msclr.hm* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.io* ConstructRoot(msclr.io* self, msclr.io* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.hn* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SpecialName]
	internal unsafe static msclr.hn* ConstructRoot(msclr.hn* self, msclr.hn* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.ip* ConstructRoot(msclr.ip* self, msclr.ip* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.ho* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SpecialName]
	internal unsafe static msclr.ho* ConstructRoot(msclr.ho* self, msclr.ho* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static msclr.iq* ConstructRoot(msclr.iq* self, msclr.iq* other)
	{
		IntPtr intPtr = new IntPtr(*(long*)other);
		IntPtr value;
		GCHandle gCHandle = (GCHandle)intPtr;
		value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	internal unsafe static innerComputerInterface* GetPointer(std.cq* self)
	{
		return (innerComputerInterface*)*(long*)self;
	}

	internal unsafe static innerSensor* GetPointer(std.cz* self)
	{
		return (innerSensor*)*(long*)self;
	}

	internal unsafe static innerHardware* GetPointer(std.hp* self)
	{
		return (innerHardware*)*(long*)self;
	}

	/// <summary>
	/// Pointer exchange for innerComputer, the same three-step swap as the overloads above.
	/// </summary>
	internal unsafe static void Swap(innerComputer** left, innerComputer** right)
	{
		innerComputer* value = *left;
		*left = *right;
		*right = value;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.hl* ConstructRoot(msclr.hl* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.hn* ConstructRoot(msclr.hn* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static msclr.ho* ConstructRoot(msclr.ho* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	internal unsafe static innerComputer** AddressOf(innerComputer** arg)
	{
		return arg;
	}

	internal unsafe static void* @new(ulong size, void* where, q.__clr_placement_new_t tag)
	{
		return where;
	}

	internal unsafe static void* @new(ulong size, void* where, g.__clr_placement_new_t tag)
	{
		return where;
	}

	internal unsafe static void* @new(ulong size, void* where, z.__clr_placement_new_t tag)
	{
		return where;
	}

	internal unsafe static void* @new(ulong size, void* where, l.__clr_placement_new_t tag)
	{
		return where;
	}

	internal unsafe static innerComputer* GetPointer(std.hj* self)
	{
		return (innerComputer*)*(long*)self;
	}

	internal unsafe static innerSettings* GetPointer(std.cj* self)
	{
		return (innerSettings*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.hj* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Forwards straight to EmplaceElement. The item pointer is passed on unchanged.
	/// </summary>
	internal unsafe static void EmplaceBack(std.ew* self, Hardware* item)
	{
		EmplaceElement(self, item);
	}

	internal unsafe static innerSMBios* GetPointer(std.cb* self)
	{
		return (innerSMBios*)*(long*)self;
	}

	/// <summary>
	/// Reads the visitor back from its slot. ConnectVisitorCallbacks uses DerefTarget, which does
	/// the same thing, on the slot at offset 16.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Lhm.Visitor GetTarget(msclr.hk* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.Visitor)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.ik* SetTarget(msclr.ik* self, Lhm.SMBios value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.ISettings GetTarget(msclr.il* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.ISettings)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRoot(msclr.il* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.IComputer GetTarget(msclr.ho* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IComputer)gCHandle.Target;
	}

	/// <summary>
	/// DerefTarget is identical to GetTarget for the same slot type. Both read the handle and cast
	/// its target, and a null target comes back as null.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Lhm.IComputer DerefTarget(msclr.ho* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IComputer)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.Computer GetTarget(msclr.iq* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.Computer)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.Computer DerefTarget(msclr.iq* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.Computer)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.iq* SetTarget(msclr.iq* self, Lhm.Computer value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRoot(msclr.iq* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Hands the whole container to DestroyAndFree. Every DestroyVector overload does the same.
	/// </summary>
	internal unsafe static void DestroyVector(std.ew* self)
	{
		DestroyAndFree(self);
	}

	internal unsafe static innerComputer* Forward(innerComputer* value)
	{
		return value;
	}

	internal unsafe static Hardware* Forward(Hardware* arg)
	{
		return arg;
	}

	internal unsafe static innerSMBios* Forward(innerSMBios* value)
	{
		return value;
	}

	internal unsafe static std.cb* Forward(std.cb* arg)
	{
		return arg;
	}

	internal unsafe static std.lf* Forward(std.lf* arg)
	{
		return arg;
	}

	/// <summary>
	/// Returns the old pointer stored at value and writes the 8 bytes at newValue in its place, in
	/// that order, so the caller receives what was there before. The other Exchange overloads
	/// repeat this.
	/// </summary>
	internal unsafe static Hardware* Exchange(Hardware** value, void** newValue)
	{
		Hardware* result = (Hardware*)*(long*)value;
		*(long*)value = *(long*)newValue;
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.ik* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static innerComputer* GetPointer(std.hq* self)
	{
		return (innerComputer*)*(long*)self;
	}

	internal unsafe static innerSMBios* GetPointer(std.cr* self)
	{
		return (innerSMBios*)*(long*)self;
	}

	internal unsafe static innerSettings* GetPointer(std.ck* self)
	{
		return (innerSettings*)*(long*)self;
	}

	/// <summary>
	/// The container's own address is reused as its allocator address. Every GetAllocator and
	/// GetAllocatorRef overload reinterprets this way without reading memory.
	/// </summary>
	internal unsafe static std.lf* GetAllocator(std.ew* self)
	{
		return (std.lf*)self;
	}

	internal unsafe static std.dk* SelectAllocator(std.dk* self, std.dk* allocator)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.lf* CopyAllocator(std.lf* self, std.lf* other)
	{
		return self;
	}

	internal unsafe static std.lf* Move(std.lf* arg)
	{
		return arg;
	}

	internal unsafe static Hardware** Forward(Hardware** arg)
	{
		return arg;
	}

	internal unsafe static std.hj* Forward(std.hj* arg)
	{
		return arg;
	}

	internal unsafe static std.lf* GetAllocator(std.lg* self)
	{
		return (std.lf*)self;
	}

	internal unsafe static std.lf* CopyAllocator(std.lf* self)
	{
		return self;
	}

	internal unsafe static Hardware* Unfancy(Hardware* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Ignores the allocator and copy-constructs the element in place at pointer. ConstructAt and
	/// ConstructObject do the same for their types.
	/// </summary>
	internal unsafe static void ConstructElement(std.lf* allocator, Hardware* pointer, Hardware* source)
	{
		CopyConstruct(pointer, source);
	}

	internal unsafe static Hardware* AllocateCount(std.lf* allocator, ulong* count)
	{
		return Allocate(allocator, *count);
	}

	/// <summary>
	/// Reads the 8-byte pointer stored at the iterator address. DerefConst below is identical.
	/// </summary>
	internal unsafe static Hardware* Deref(Hardware** iterator)
	{
		return (Hardware*)*(long*)iterator;
	}

	internal unsafe static Hardware* DerefConst(Hardware** iterator)
	{
		return (Hardware*)*(long*)iterator;
	}

	/// <summary>
	/// Ignores the allocator and runs only the destructor. No memory is released here.
	/// </summary>
	internal unsafe static void DestroyElement(std.lf* allocator, Hardware* pointer)
	{
		Destruct(pointer);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ik* ConstructRoot(msclr.ik* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.iq* ConstructRoot(msclr.iq* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	/// <summary>
	/// Does nothing for this element type, so elements in the range get no destructor call from
	/// this method. The other DestroyRange overloads are empty in the same way.
	/// </summary>
	internal unsafe static void DestroyRange(std.ew* self, Hardware* first, Hardware* last)
	{
	}

	/// <summary>
	/// The limit 1152921504606846975 is the largest count whose size at 16 bytes per element still
	/// fits in 64 bits. It matches the guard in Allocate(std.lf*).
	/// </summary>
	internal unsafe static ulong MaxSize(std.ew* self)
	{
		return 1152921504606846975uL;
	}

	/// <summary>
	/// Same deleting pattern as above. Hardware objects are freed as 16-byte blocks when bit 0 of
	/// flags is set.
	/// </summary>
	internal unsafe static void* DeletingDestructor(Hardware* self, uint flags)
	{
		Destruct(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 16uL);
		}
		return self;
	}

	internal unsafe static Hardware** Move(Hardware** arg)
	{
		return arg;
	}

	internal unsafe static Hardware* Move(Hardware* arg)
	{
		return arg;
	}

	internal unsafe static ulong MaxSize(std.lf* allocator)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static std.lf* GetAllocatorRef(std.ew* self)
	{
		return (std.lf*)self;
	}

	internal unsafe static Hardware* Allocate(std.lf* self, ulong count)
	{
		if (count > 1152921504606846975L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = count * 16;
		void* result = ((bytes != 0) ? ((bytes >= 4096) ? AllocateAligned(bytes) : @new(bytes)) : null);
		return (Hardware*)result;
	}

	internal unsafe static Hardware* Identity(Hardware* arg)
	{
		return arg;
	}

	internal unsafe static void ConstructAt(std.lf* allocator, Hardware* pointer, Hardware* source)
	{
		CopyConstruct(pointer, source);
	}

	/// <summary>
	/// Uses the same overflow guard as Allocate(std.lf*) and returns count times 16; for example, 3
	/// elements give 48 bytes.
	/// </summary>
	internal static ulong GetHardwareByteSize(ulong count)
	{
		if (count > 1152921504606846975L)
		{
			ThrowBadArrayNewLength();
		}
		return count * 16;
	}

	internal unsafe static std.lf* GetAllocatorRef(std.lg* self)
	{
		return (std.lf*)self;
	}

	internal unsafe static void* @new(ulong size, void* where, m.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Reinterprets the 32 bits of the constant as a float through Int32BitsToSingle. The result
	/// comes from the exact bit pattern, not from a numeric conversion.
	/// </summary>
	internal static float QuietNaN()
	{
		return BitConverter.Int32BitsToSingle(2143289344);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.cm* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	internal unsafe static innerCsControl* GetPointer(std.cm* self)
	{
		return (innerCsControl*)*(long*)self;
	}

	internal unsafe static innerIdentifier* GetPointer(std.cn* self)
	{
		return (innerIdentifier*)*(long*)self;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.IControl GetTarget(msclr.ij* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IControl)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.IControl DerefTarget(msclr.ij* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IControl)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRoot(msclr.ij* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.io* SetTarget(msclr.io* self, Lhm.Identifier value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	internal unsafe static innerIdentifier* Forward(innerIdentifier* value)
	{
		return value;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.io* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static innerCsControl* GetPointer(std.da* self)
	{
		return (innerCsControl*)*(long*)self;
	}

	internal unsafe static innerIdentifier* GetPointer(std.db* self)
	{
		return (innerIdentifier*)*(long*)self;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.io* ConstructRoot(msclr.io* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	internal unsafe static void* @new(ulong size, void* where, v.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// These default helpers each return zero of their own type.
	/// </summary>
	internal static ushort DefaultGroup()
	{
		return 0;
	}

	internal static uint DefaultIndex()
	{
		return 0u;
	}

	internal static uint DefaultCount()
	{
		return 0u;
	}

	/// <summary>
	/// Copy assignment for GroupAffinity through its single wrapped member. Self must already be
	/// constructed.
	/// </summary>
	internal unsafe static GroupAffinity* Assign(GroupAffinity* self, GroupAffinity* other)
	{
		CopyAssign((std.nl*)self, (std.nl*)other);
		return self;
	}

	internal unsafe static innerGroupAffinity* GetPointer(std.nl* self)
	{
		return (innerGroupAffinity*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.nl* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// The target comes back as a ValueType. For a boxed struct this is the boxed instance, so
	/// changes made to it show up in later reads through the same handle.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ValueType GetTarget(msclr.ip* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ValueType)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static ValueType DerefTarget(msclr.ip* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ValueType)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.ip* SetTarget(msclr.ip* self, ValueType value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.ip* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static innerGroupAffinity* Forward(innerGroupAffinity* value)
	{
		return value;
	}

	internal unsafe static std.nl* Forward(std.nl* arg)
	{
		return arg;
	}

	internal unsafe static innerGroupAffinity* GetPointer(std.nm* self)
	{
		return (innerGroupAffinity*)*(long*)self;
	}

	internal unsafe static void MovePtr(std.nl* self, std.nl* other)
	{
		MoveConstruct((std.nm*)self, (std.nm*)other);
	}

	internal unsafe static void Swap(innerGroupAffinity** left, innerGroupAffinity** right)
	{
		innerGroupAffinity* value = *left;
		*left = *right;
		*right = value;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static msclr.ip* ConstructRoot(msclr.ip* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	internal unsafe static innerGroupAffinity** AddressOf(innerGroupAffinity** arg)
	{
		return arg;
	}

	internal unsafe static void* @new(ulong size, void* where, ac.__clr_placement_new_t tag)
	{
		return where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.hi* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// The opposite of IsNull: true when the 8-byte slot is non-zero. The second parameter is
	/// ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(std.hi* left, void* unused)
	{
		bool value = *(long*)left != 0;
		return (byte)(value ? 1u : 0u) != 0;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.IHardware[] GetTarget(msclr.nx* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IHardware[])gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.nx* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle directly for the given array, which keeps the array reachable
	/// until FreeRoot. Passing null gives a handle with a null target.
	/// </summary>
	internal unsafe static msclr.nx* ConstructRoot(msclr.nx* self, Lhm.IHardware[] target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.ISensor[] GetTarget(msclr.ny* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.ISensor[])gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.ny* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static msclr.ny* ConstructRoot(msclr.ny* self, Lhm.ISensor[] target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.IHardware GetTarget(msclr.hn* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IHardware)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.IHardware DerefTarget(msclr.hn* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IHardware)gCHandle.Target;
	}

	internal unsafe static void DestroyVector(std.nr* self)
	{
		DestroyAndFree(self);
	}

	/// <summary>
	/// Gives the same answer as IsNotNull for this holder, without the unused parameter.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(std.hi* self)
	{
		bool value = *(long*)self != 0;
		return (byte)(value ? 1u : 0u) != 0;
	}

	internal unsafe static void MovePtr(std.hi* self, std.hi* other)
	{
		MoveConstruct((std.hp*)self, (std.hp*)other);
	}

	internal unsafe static std.oc* GetAllocator(std.nr* self)
	{
		return (std.oc*)self;
	}

	internal unsafe static std.oc* CopyAllocator(std.oc* self)
	{
		return self;
	}

	internal unsafe static Sensor* Unfancy(Sensor* pointer)
	{
		return pointer;
	}

	internal unsafe static void DestroyElement(std.oc* allocator, Sensor* pointer)
	{
		Destruct(pointer);
	}

	internal unsafe static void Swap(innerHardware** left, innerHardware** right)
	{
		innerHardware* value = *left;
		*left = *right;
		*right = value;
	}

	internal unsafe static std.oc* GetAllocator(std.ob* self)
	{
		return (std.oc*)self;
	}

	/// <summary>
	/// Destroys the Sensor and frees its 16 bytes when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeletingDestructor(Sensor* self, uint flags)
	{
		Destruct(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 16uL);
		}
		return self;
	}

	internal unsafe static innerHardware** AddressOf(innerHardware** arg)
	{
		return arg;
	}

	internal unsafe static void* @new(ulong size, void* where, o.__clr_placement_new_t tag)
	{
		return where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.bx* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	internal unsafe static void* @new(ulong size, void* where, e.__clr_placement_new_t tag)
	{
		return where;
	}

	internal static int DefaultInt()
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.cn* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.Identifier GetTarget(msclr.io* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.Identifier)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.Identifier DerefTarget(msclr.io* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.Identifier)gCHandle.Target;
	}

	internal unsafe static void* @new(ulong size, void* where, k.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Stores the inner pointer as the Parameter's only 8 bytes. DestroyParameter is empty, so a
	/// Parameter never releases the inner object it points to.
	/// </summary>
	internal unsafe static Parameter* ConstructParameter(Parameter* self, innerParameter* inner)
	{
		*(long*)self = (long)inner;
		return self;
	}

	internal unsafe static void DestroyParameter(Parameter* self)
	{
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.IParameter GetTarget(msclr.hm* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IParameter)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.IParameter DerefTarget(msclr.hm* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.IParameter)gCHandle.Target;
	}

	internal unsafe static void* @new(ulong size, void* where, d.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Copy-constructs ParameterDescription through its wrapped member. Assign below copy-assigns
	/// into an object that is already constructed.
	/// </summary>
	internal unsafe static ParameterDescription* Copy(ParameterDescription* self, ParameterDescription* other)
	{
		CopyConstruct((std.pm*)self, (std.pm*)other);
		return self;
	}

	internal unsafe static ParameterDescription* Assign(ParameterDescription* self, ParameterDescription* other)
	{
		CopyAssign((std.pm*)self, (std.pm*)other);
		return self;
	}

	internal unsafe static innerParameterDescription* GetPointer(std.pm* self)
	{
		return (innerParameterDescription*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.pm* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	[SecuritySafeCritical]
	internal unsafe static ValueType GetTarget(fx* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ValueType)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static ValueType DerefTarget(fx* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ValueType)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static fx* SetTarget(fx* self, ValueType value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(fx* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static innerParameterDescription* Forward(innerParameterDescription* value)
	{
		return value;
	}

	internal unsafe static std.pm* Forward(std.pm* arg)
	{
		return arg;
	}

	internal unsafe static innerParameterDescription* GetPointer(std.pn* self)
	{
		return (innerParameterDescription*)*(long*)self;
	}

	internal unsafe static void MovePtr(std.pm* self, std.pm* other)
	{
		MoveConstruct((std.pn*)self, (std.pn*)other);
	}

	internal unsafe static void Swap(innerParameterDescription** left, innerParameterDescription** right)
	{
		innerParameterDescription* value = *left;
		*left = *right;
		*right = value;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static fx* ConstructRoot(fx* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	internal unsafe static innerParameterDescription** AddressOf(innerParameterDescription** arg)
	{
		return arg;
	}

	internal unsafe static void* @new(ulong size, void* where, h.__clr_placement_new_t tag)
	{
		return where;
	}

	internal static long DefaultLong()
	{
		return 0L;
	}

	/// <summary>
	/// Reinterprets the string object at its own address and takes its character buffer through
	/// GetBuffer.
	/// </summary>
	internal unsafe static sbyte* GetStringPointer(std.bv* self)
	{
		return GetBuffer((std.dj*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.cl* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	[SecuritySafeCritical]
	internal unsafe static IEnumerable GetTarget(msclr.qa* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (IEnumerable)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRoot(msclr.qa* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static msclr.qa* ConstructRoot(msclr.qa* self, IEnumerable target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ij* SetTarget(msclr.ij* self, Lhm.IControl value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.ISensor GetTarget(msclr.hl* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.ISensor)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.ISensor DerefTarget(msclr.hl* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.ISensor)gCHandle.Target;
	}

	internal unsafe static void DestroyVector(std.nt* self)
	{
		DestroyAndFree(self);
	}

	internal unsafe static void DestroyVector(std.ns* self)
	{
		DestroyAndFree(self);
	}

	internal unsafe static innerCsControl* Forward(innerCsControl* value)
	{
		return value;
	}

	internal unsafe static std.cm* Forward(std.cm* arg)
	{
		return arg;
	}

	internal unsafe static void DestroyRange(SensorValue* first, SensorValue* last, std.qi* allocator)
	{
	}

	internal unsafe static std.qh* GetAllocator(std.nt* self)
	{
		return (std.qh*)self;
	}

	internal unsafe static std.qh* CopyAllocator(std.qh* self)
	{
		return self;
	}

	internal unsafe static std.qi* GetAllocator(std.ns* self)
	{
		return (std.qi*)self;
	}

	internal unsafe static std.qi* CopyAllocator(std.qi* self)
	{
		return self;
	}

	internal unsafe static Parameter* Unfancy(Parameter* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Element destruction for Parameter goes through DestroyParameter, which does nothing.
	/// </summary>
	internal unsafe static void DestroyElement(std.qh* allocator, Parameter* pointer)
	{
		DestroyParameter(pointer);
	}

	internal unsafe static std.qh* GetAllocator(std.qf* self)
	{
		return (std.qh*)self;
	}

	internal unsafe static std.qi* GetAllocator(std.qg* self)
	{
		return (std.qi*)self;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static msclr.ij* ConstructRoot(msclr.ij* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	/// <summary>
	/// Frees 8 bytes when bit 0 of flags is set, matching the single pointer that
	/// ConstructParameter stores.
	/// </summary>
	internal unsafe static void* DeletingDestructor(Parameter* self, uint flags)
	{
		DestroyParameter(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 8uL);
		}
		return self;
	}

	internal unsafe static void* @new(ulong size, void* where, i.__clr_placement_new_t tag)
	{
		return where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.cj* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.ISettings DerefTarget(msclr.il* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.ISettings)gCHandle.Target;
	}

	internal unsafe static void* @new(ulong size, void* where, ad.__clr_placement_new_t tag)
	{
		return where;
	}

	internal static byte DefaultByte()
	{
		return 0;
	}

	internal static ulong DefaultULong()
	{
		return 0uL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.cb* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.ci* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	internal unsafe static innerBiosInformation* GetPointer(std.ci* self)
	{
		return (innerBiosInformation*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.ch* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	internal unsafe static innerSystemInformation* GetPointer(std.ch* self)
	{
		return (innerSystemInformation*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.cg* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	internal unsafe static innerSystemEnclosure* GetPointer(std.cg* self)
	{
		return (innerSystemEnclosure*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.cf* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	internal unsafe static innerBaseBoardInformation* GetPointer(std.cf* self)
	{
		return (innerBaseBoardInformation*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.ce* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	internal unsafe static innerProcessorInformation* GetPointer(std.ce* self)
	{
		return (innerProcessorInformation*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.cd* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	internal unsafe static innerCacheInformation* GetPointer(std.cd* self)
	{
		return (innerCacheInformation*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNull(std.cc* left, void* unused)
	{
		return (byte)((*(long*)left == 0) ? 1u : 0u) != 0;
	}

	internal unsafe static innerMemoryDevice* GetPointer(std.cc* self)
	{
		return (innerMemoryDevice*)*(long*)self;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.CacheInformation[] GetTarget(msclr.rb* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.CacheInformation[])gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.rb* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static msclr.rb* ConstructRoot(msclr.rb* self, Lhm.CacheInformation[] target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.MemoryDevice GetTarget(msclr.ia* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.MemoryDevice)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.MemoryDevice DerefTarget(msclr.ia* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.MemoryDevice)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.ia* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.CacheInformation GetTarget(msclr.ib* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.CacheInformation)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.CacheInformation DerefTarget(msclr.ib* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.CacheInformation)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRoot(msclr.ib* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.ProcessorInformation GetTarget(msclr.ic* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.ProcessorInformation)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.ProcessorInformation DerefTarget(msclr.ic* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.ProcessorInformation)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.ic* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.BaseBoardInformation GetTarget(msclr.ie* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.BaseBoardInformation)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.BaseBoardInformation DerefTarget(msclr.ie* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.BaseBoardInformation)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.ie* SetTarget(msclr.ie* self, Lhm.BaseBoardInformation value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRoot(msclr.ie* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.SystemEnclosure GetTarget(msclr.ig* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.SystemEnclosure)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.SystemEnclosure DerefTarget(msclr.ig* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.SystemEnclosure)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ig* SetTarget(msclr.ig* self, Lhm.SystemEnclosure value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.ig* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.SystemInformation GetTarget(msclr.ih* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.SystemInformation)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.SystemInformation DerefTarget(msclr.ih* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.SystemInformation)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.ih* SetTarget(msclr.ih* self, Lhm.SystemInformation value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.ih* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.BiosInformation GetTarget(msclr.ii* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.BiosInformation)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.BiosInformation DerefTarget(msclr.ii* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.BiosInformation)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.ii* SetTarget(msclr.ii* self, Lhm.BiosInformation value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRoot(msclr.ii* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.SMBios GetTarget(msclr.ik* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.SMBios)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.SMBios DerefTarget(msclr.ik* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.SMBios)gCHandle.Target;
	}

	internal unsafe static void DestroyVector(std.nw* self)
	{
		DestroyAndFree(self);
	}

	internal unsafe static void DestroyVector(std.nv* self)
	{
		DestroyAndFree(self);
	}

	internal unsafe static void DestroyVector(std.nu* self)
	{
		DestroyAndFree(self);
	}

	internal unsafe static innerBiosInformation* Forward(innerBiosInformation* value)
	{
		return value;
	}

	internal unsafe static innerBaseBoardInformation* Forward(innerBaseBoardInformation* value)
	{
		return value;
	}

	internal unsafe static innerSystemInformation* Forward(innerSystemInformation* value)
	{
		return value;
	}

	internal unsafe static innerSystemEnclosure* Forward(innerSystemEnclosure* value)
	{
		return value;
	}

	internal unsafe static std.cf* Forward(std.cf* arg)
	{
		return arg;
	}

	internal unsafe static std.cg* Forward(std.cg* arg)
	{
		return arg;
	}

	internal unsafe static std.ch* Forward(std.ch* arg)
	{
		return arg;
	}

	internal unsafe static std.ci* Forward(std.ci* arg)
	{
		return arg;
	}

	internal unsafe static innerMemoryDevice* GetPointer(std.cs* self)
	{
		return (innerMemoryDevice*)*(long*)self;
	}

	internal unsafe static innerCacheInformation* GetPointer(std.ct* self)
	{
		return (innerCacheInformation*)*(long*)self;
	}

	internal unsafe static innerProcessorInformation* GetPointer(std.cu* self)
	{
		return (innerProcessorInformation*)*(long*)self;
	}

	internal unsafe static innerBaseBoardInformation* GetPointer(std.cv* self)
	{
		return (innerBaseBoardInformation*)*(long*)self;
	}

	internal unsafe static innerSystemEnclosure* GetPointer(std.cw* self)
	{
		return (innerSystemEnclosure*)*(long*)self;
	}

	internal unsafe static innerSystemInformation* GetPointer(std.cx* self)
	{
		return (innerSystemInformation*)*(long*)self;
	}

	internal unsafe static innerBiosInformation* GetPointer(std.cy* self)
	{
		return (innerBiosInformation*)*(long*)self;
	}

	internal unsafe static std.ro* GetAllocator(std.nw* self)
	{
		return (std.ro*)self;
	}

	internal unsafe static std.ro* CopyAllocator(std.ro* self)
	{
		return self;
	}

	internal unsafe static std.rp* GetAllocator(std.nv* self)
	{
		return (std.rp*)self;
	}

	internal unsafe static std.rp* CopyAllocator(std.rp* self)
	{
		return self;
	}

	internal unsafe static std.rq* GetAllocator(std.nu* self)
	{
		return (std.rq*)self;
	}

	internal unsafe static std.rq* CopyAllocator(std.rq* self)
	{
		return self;
	}

	internal unsafe static CSProcessorInformation* Unfancy(CSProcessorInformation* pointer)
	{
		return pointer;
	}

	internal unsafe static CacheInformation* Unfancy(CacheInformation* pointer)
	{
		return pointer;
	}

	internal unsafe static MemoryDevice* Unfancy(MemoryDevice* pointer)
	{
		return pointer;
	}

	internal unsafe static std.ro* GetAllocator(std.rl* self)
	{
		return (std.ro*)self;
	}

	internal unsafe static std.rp* GetAllocator(std.rm* self)
	{
		return (std.rp*)self;
	}

	internal unsafe static std.rq* GetAllocator(std.rn* self)
	{
		return (std.rq*)self;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ie* ConstructRoot(msclr.ie* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static msclr.ig* ConstructRoot(msclr.ig* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ih* ConstructRoot(msclr.ih* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ii* ConstructRoot(msclr.ii* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	internal unsafe static void* @new(ulong size, void* where, f.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Each PushBack overload forwards the container and item pointer to AppendElement unchanged.
	/// </summary>
	internal unsafe static void PushBack(std.nr* self, Sensor* item)
	{
		AppendElement(self, item);
	}

	internal unsafe static void PushBack(std.ns* self, SensorValue* item)
	{
		AppendElement(self, item);
	}

	internal unsafe static void PushBack(std.ew* self, Hardware* item)
	{
		AppendElement(self, item);
	}

	internal unsafe static void PushBack(std.nt* self, Parameter* item)
	{
		AppendElement(self, item);
	}

	internal unsafe static void PushBack(std.nu* self, MemoryDevice* item)
	{
		AppendElement(self, item);
	}

	internal unsafe static void PushBack(std.nv* self, CacheInformation* item)
	{
		AppendElement(self, item);
	}

	internal unsafe static void PushBack(std.nw* self, CSProcessorInformation* item)
	{
		AppendElement(self, item);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.ia* SetTarget(msclr.ia* self, Lhm.MemoryDevice value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ib* SetTarget(msclr.ib* self, Lhm.CacheInformation value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.ic* SetTarget(msclr.ic* self, Lhm.ProcessorInformation value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	internal unsafe static Sensor* Forward(Sensor* arg)
	{
		return arg;
	}

	internal unsafe static SensorValue* Forward(SensorValue* arg)
	{
		return arg;
	}

	internal unsafe static Parameter* Forward(Parameter* arg)
	{
		return arg;
	}

	internal unsafe static innerMemoryDevice* Forward(innerMemoryDevice* value)
	{
		return value;
	}

	internal unsafe static MemoryDevice* Forward(MemoryDevice* arg)
	{
		return arg;
	}

	internal unsafe static innerCacheInformation* Forward(innerCacheInformation* value)
	{
		return value;
	}

	internal unsafe static CacheInformation* Forward(CacheInformation* arg)
	{
		return arg;
	}

	internal unsafe static innerProcessorInformation* Forward(innerProcessorInformation* value)
	{
		return value;
	}

	internal unsafe static CSProcessorInformation* Forward(CSProcessorInformation* arg)
	{
		return arg;
	}

	internal unsafe static std.ro* Forward(std.ro* arg)
	{
		return arg;
	}

	internal unsafe static CSProcessorInformation* Exchange(CSProcessorInformation** value, void** newValue)
	{
		CSProcessorInformation* result = (CSProcessorInformation*)*(long*)value;
		*(long*)value = *(long*)newValue;
		return result;
	}

	internal unsafe static std.rp* Forward(std.rp* arg)
	{
		return arg;
	}

	internal unsafe static CacheInformation* Exchange(CacheInformation** value, void** newValue)
	{
		CacheInformation* result = (CacheInformation*)*(long*)value;
		*(long*)value = *(long*)newValue;
		return result;
	}

	internal unsafe static std.rq* Forward(std.rq* arg)
	{
		return arg;
	}

	internal unsafe static MemoryDevice* Exchange(MemoryDevice** value, void** newValue)
	{
		MemoryDevice* result = (MemoryDevice*)*(long*)value;
		*(long*)value = *(long*)newValue;
		return result;
	}

	internal unsafe static std.cc* Forward(std.cc* arg)
	{
		return arg;
	}

	internal unsafe static std.cd* Forward(std.cd* arg)
	{
		return arg;
	}

	internal unsafe static std.ce* Forward(std.ce* arg)
	{
		return arg;
	}

	internal unsafe static std.qh* Forward(std.qh* arg)
	{
		return arg;
	}

	internal unsafe static Parameter* Exchange(Parameter** value, void** newValue)
	{
		Parameter* result = (Parameter*)*(long*)value;
		*(long*)value = *(long*)newValue;
		return result;
	}

	internal unsafe static std.qi* Forward(std.qi* arg)
	{
		return arg;
	}

	internal unsafe static SensorValue* Exchange(SensorValue** value, void** newValue)
	{
		SensorValue* result = (SensorValue*)*(long*)value;
		*(long*)value = *(long*)newValue;
		return result;
	}

	internal unsafe static std.oc* Forward(std.oc* arg)
	{
		return arg;
	}

	internal unsafe static Sensor* Exchange(Sensor** value, void** newValue)
	{
		Sensor* result = (Sensor*)*(long*)value;
		*(long*)value = *(long*)newValue;
		return result;
	}

	[SpecialName]
	internal unsafe static std.ro* CopyAllocator(std.ro* self, std.ro* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.rp* CopyAllocator(std.rp* self, std.rp* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.rq* CopyAllocator(std.rq* self, std.rq* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.qh* CopyAllocator(std.qh* self, std.qh* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.qi* CopyAllocator(std.qi* self, std.qi* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.oc* CopyAllocator(std.oc* self, std.oc* other)
	{
		return self;
	}

	internal unsafe static std.ro* Move(std.ro* arg)
	{
		return arg;
	}

	internal unsafe static CSProcessorInformation** Forward(CSProcessorInformation** arg)
	{
		return arg;
	}

	internal unsafe static std.rp* Move(std.rp* arg)
	{
		return arg;
	}

	internal unsafe static CacheInformation** Forward(CacheInformation** arg)
	{
		return arg;
	}

	internal unsafe static std.rq* Move(std.rq* arg)
	{
		return arg;
	}

	internal unsafe static MemoryDevice** Forward(MemoryDevice** arg)
	{
		return arg;
	}

	internal unsafe static std.qh* Move(std.qh* arg)
	{
		return arg;
	}

	internal unsafe static Parameter** Forward(Parameter** arg)
	{
		return arg;
	}

	internal unsafe static std.qi* Move(std.qi* arg)
	{
		return arg;
	}

	internal unsafe static SensorValue** Forward(SensorValue** arg)
	{
		return arg;
	}

	internal unsafe static std.oc* Move(std.oc* arg)
	{
		return arg;
	}

	internal unsafe static Sensor** Forward(Sensor** arg)
	{
		return arg;
	}

	internal unsafe static void ConstructObject(Sensor* target, Sensor* source)
	{
		CopyConstruct(target, source);
	}

	internal unsafe static Sensor* AllocateCount(std.oc* allocator, ulong* count)
	{
		return Allocate(allocator, *count);
	}

	internal unsafe static void ConstructElement(std.oc* allocator, Sensor* pointer, Sensor* source)
	{
		CopyConstruct(pointer, source);
	}

	internal unsafe static Sensor* Deref(Sensor** iterator)
	{
		return (Sensor*)*(long*)iterator;
	}

	internal unsafe static SensorValue* AllocateCount(std.qi* allocator, ulong* count)
	{
		return Allocate(allocator, *count);
	}

	internal unsafe static SensorValue* Unfancy(SensorValue* pointer)
	{
		return pointer;
	}

	internal unsafe static SensorValue* Deref(SensorValue** iterator)
	{
		return (SensorValue*)*(long*)iterator;
	}

	internal unsafe static Parameter* AllocateCount(std.qh* allocator, ulong* count)
	{
		return Allocate(allocator, *count);
	}

	internal unsafe static Parameter* Deref(Parameter** iterator)
	{
		return (Parameter*)*(long*)iterator;
	}

	internal unsafe static void ConstructObject(MemoryDevice* target, MemoryDevice* source)
	{
		CopyConstruct(target, source);
	}

	internal unsafe static MemoryDevice* AllocateCount(std.rq* allocator, ulong* count)
	{
		return Allocate(allocator, *count);
	}

	internal unsafe static void ConstructElement(std.rq* allocator, MemoryDevice* pointer, MemoryDevice* source)
	{
		CopyConstruct(pointer, source);
	}

	internal unsafe static MemoryDevice* Deref(MemoryDevice** iterator)
	{
		return (MemoryDevice*)*(long*)iterator;
	}

	internal unsafe static void ConstructObject(CacheInformation* target, CacheInformation* source)
	{
		CopyConstruct(target, source);
	}

	internal unsafe static CacheInformation* AllocateCount(std.rp* allocator, ulong* count)
	{
		return Allocate(allocator, *count);
	}

	internal unsafe static void ConstructElement(std.rp* allocator, CacheInformation* pointer, CacheInformation* source)
	{
		CopyConstruct(pointer, source);
	}

	internal unsafe static CacheInformation* Deref(CacheInformation** iterator)
	{
		return (CacheInformation*)*(long*)iterator;
	}

	internal unsafe static void ConstructObject(CSProcessorInformation* target, CSProcessorInformation* source)
	{
		CopyConstruct(target, source);
	}

	internal unsafe static CSProcessorInformation* AllocateCount(std.ro* allocator, ulong* count)
	{
		return Allocate(allocator, *count);
	}

	internal unsafe static void ConstructElement(std.ro* allocator, CSProcessorInformation* pointer, CSProcessorInformation* source)
	{
		CopyConstruct(pointer, source);
	}

	internal unsafe static CSProcessorInformation* Deref(CSProcessorInformation** iterator)
	{
		return (CSProcessorInformation*)*(long*)iterator;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static msclr.ia* ConstructRoot(msclr.ia* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ib* ConstructRoot(msclr.ib* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static msclr.ic* ConstructRoot(msclr.ic* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	internal unsafe static void DestroyRange(std.nw* self, CSProcessorInformation* first, CSProcessorInformation* last)
	{
	}

	internal unsafe static ulong MaxSize(std.nw* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static void DestroyRange(std.nv* self, CacheInformation* first, CacheInformation* last)
	{
	}

	internal unsafe static ulong MaxSize(std.nv* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static void DestroyRange(std.nu* self, MemoryDevice* first, MemoryDevice* last)
	{
	}

	internal unsafe static ulong MaxSize(std.nu* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static void DestroyRange(std.nt* self, Parameter* first, Parameter* last)
	{
	}

	/// <summary>
	/// The Parameter limit 2305843009213693951 is the largest count whose size at 8 bytes each fits
	/// in 64 bits. It is twice the 16-byte limit plus one.
	/// </summary>
	internal unsafe static ulong MaxSize(std.nt* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static void DestroyRange(std.ns* self, SensorValue* first, SensorValue* last)
	{
	}

	internal unsafe static ulong MaxSize(std.ns* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static void DestroyRange(std.nr* self, Sensor* first, Sensor* last)
	{
	}

	internal unsafe static ulong MaxSize(std.nr* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static Sensor* ForwardValue(Sensor* value)
	{
		return value;
	}

	internal unsafe static Sensor* Move(Sensor* arg)
	{
		return arg;
	}

	internal unsafe static SensorValue* ForwardValue(SensorValue* value)
	{
		return value;
	}

	internal unsafe static SensorValue* Move(SensorValue* arg)
	{
		return arg;
	}

	internal unsafe static SensorValue* DerefValue(SensorValue** value)
	{
		return (SensorValue*)*(long*)value;
	}

	internal unsafe static Parameter* ForwardValue(Parameter* value)
	{
		return value;
	}

	internal unsafe static Parameter* Move(Parameter* arg)
	{
		return arg;
	}

	internal unsafe static MemoryDevice* ForwardValue(MemoryDevice* value)
	{
		return value;
	}

	internal unsafe static MemoryDevice* Move(MemoryDevice* arg)
	{
		return arg;
	}

	internal unsafe static CacheInformation* ForwardValue(CacheInformation* value)
	{
		return value;
	}

	internal unsafe static CacheInformation* Move(CacheInformation* arg)
	{
		return arg;
	}

	internal unsafe static CSProcessorInformation* ForwardValue(CSProcessorInformation* value)
	{
		return value;
	}

	internal unsafe static CSProcessorInformation* Move(CSProcessorInformation* arg)
	{
		return arg;
	}

	internal unsafe static void Release(std.ss* self)
	{
	}

	internal unsafe static ulong MaxSize(std.ro* allocator)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static ulong MaxSize(std.rp* allocator)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static ulong MaxSize(std.rq* allocator)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static ulong MaxSize(std.qh* allocator)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(std.qi* allocator)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static ulong MaxSize(std.oc* allocator)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static std.ro* GetAllocatorRef(std.nw* self)
	{
		return (std.ro*)self;
	}

	internal unsafe static CSProcessorInformation* Allocate(std.ro* self, ulong count)
	{
		if (count > 1152921504606846975L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = count * 16;
		void* result = ((bytes != 0) ? ((bytes >= 4096) ? AllocateAligned(bytes) : @new(bytes)) : null);
		return (CSProcessorInformation*)result;
	}

	internal unsafe static std.rp* GetAllocatorRef(std.nv* self)
	{
		return (std.rp*)self;
	}

	internal unsafe static CacheInformation* Allocate(std.rp* self, ulong count)
	{
		if (count > 1152921504606846975L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = count * 16;
		void* result = ((bytes != 0) ? ((bytes >= 4096) ? AllocateAligned(bytes) : @new(bytes)) : null);
		return (CacheInformation*)result;
	}

	internal unsafe static std.rq* GetAllocatorRef(std.nu* self)
	{
		return (std.rq*)self;
	}

	internal unsafe static MemoryDevice* Allocate(std.rq* self, ulong count)
	{
		if (count > 1152921504606846975L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = count * 16;
		void* result = ((bytes != 0) ? ((bytes >= 4096) ? AllocateAligned(bytes) : @new(bytes)) : null);
		return (MemoryDevice*)result;
	}

	internal unsafe static std.qh* GetAllocatorRef(std.nt* self)
	{
		return (std.qh*)self;
	}

	internal unsafe static Parameter* Allocate(std.qh* self, ulong count)
	{
		if (count > 2305843009213693951L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = count * 8;
		void* result = ((bytes != 0) ? ((bytes >= 4096) ? AllocateAligned(bytes) : @new(bytes)) : null);
		return (Parameter*)result;
	}

	internal unsafe static std.qi* GetAllocatorRef(std.ns* self)
	{
		return (std.qi*)self;
	}

	internal unsafe static SensorValue* Allocate(std.qi* self, ulong count)
	{
		if (count > 1152921504606846975L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = count * 16;
		void* result = ((bytes != 0) ? ((bytes >= 4096) ? AllocateAligned(bytes) : @new(bytes)) : null);
		return (SensorValue*)result;
	}

	internal unsafe static std.oc* GetAllocatorRef(std.nr* self)
	{
		return (std.oc*)self;
	}

	internal unsafe static Sensor* Allocate(std.oc* self, ulong count)
	{
		if (count > 1152921504606846975L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = count * 16;
		void* result = ((bytes != 0) ? ((bytes >= 4096) ? AllocateAligned(bytes) : @new(bytes)) : null);
		return (Sensor*)result;
	}

	internal unsafe static Sensor* Identity(Sensor* arg)
	{
		return arg;
	}

	internal unsafe static void ConstructAt(std.oc* allocator, Sensor* pointer, Sensor* source)
	{
		CopyConstruct(pointer, source);
	}

	internal unsafe static SensorValue** Move(SensorValue** arg)
	{
		return arg;
	}

	internal unsafe static SensorValue* Identity(SensorValue* arg)
	{
		return arg;
	}

	internal unsafe static Parameter* Identity(Parameter* arg)
	{
		return arg;
	}

	internal unsafe static MemoryDevice* Identity(MemoryDevice* arg)
	{
		return arg;
	}

	internal unsafe static void ConstructAt(std.rq* allocator, MemoryDevice* pointer, MemoryDevice* source)
	{
		CopyConstruct(pointer, source);
	}

	internal unsafe static CacheInformation* Identity(CacheInformation* arg)
	{
		return arg;
	}

	internal unsafe static void ConstructAt(std.rp* allocator, CacheInformation* pointer, CacheInformation* source)
	{
		CopyConstruct(pointer, source);
	}

	internal unsafe static CSProcessorInformation* Identity(CSProcessorInformation* arg)
	{
		return arg;
	}

	internal unsafe static void ConstructAt(std.ro* allocator, CSProcessorInformation* pointer, CSProcessorInformation* source)
	{
		CopyConstruct(pointer, source);
	}

	/// <summary>
	/// Applies the 8-byte-per-element overflow guard and returns the byte size; for example, 5
	/// parameters give 40 bytes.
	/// </summary>
	internal static ulong GetParameterByteSize(ulong count)
	{
		if (count > 2305843009213693951L)
		{
			ThrowBadArrayNewLength();
		}
		return count * 8;
	}

	internal unsafe static std.ro* GetAllocatorRef(std.rl* self)
	{
		return (std.ro*)self;
	}

	internal unsafe static std.rp* GetAllocatorRef(std.rm* self)
	{
		return (std.rp*)self;
	}

	internal unsafe static std.rq* GetAllocatorRef(std.rn* self)
	{
		return (std.rq*)self;
	}

	internal unsafe static std.qh* GetAllocatorRef(std.qf* self)
	{
		return (std.qh*)self;
	}

	internal unsafe static std.qi* GetAllocatorRef(std.qg* self)
	{
		return (std.qi*)self;
	}

	internal unsafe static std.oc* GetAllocatorRef(std.ob* self)
	{
		return (std.oc*)self;
	}

	internal unsafe static void* @new(ulong size, void* where, n.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Builds the native visitor and attaches its managed halves. The 32-byte block is allocated
	/// first, constructed, and then stored in self's first 8 bytes. The handle slots at offsets 16
	/// and 24 of that block then receive a new Lhm.Visitor and a VisiterCallBacks bound to self.
	/// ConnectVisitorCallbacks depends on both slots being filled.
	/// </summary>
	internal unsafe static Visitor* ConstructVisitor(Visitor* self)
	{
		innerVisitor* ptr = (innerVisitor*)@new(32uL);
		// Flag stays false until construction succeeds, so the finally block can tell a throw
		// apart from normal completion.
		bool flag = false;
		innerVisitor* value;
		try
		{
			// A null allocation skips construction and leaves value null.
			value = (ptr != null) ? ConstructInnerVisitor(ptr) : null;
			flag = true;
		}
		finally
		{
			// Releases the 32 bytes only when ConstructInnerVisitor threw, so a half-built object
			// never leaks and a finished one is never freed.
			if (!flag)
			{
				delete(ptr, 32uL);
			}
		}
		*(long*)self = (long)value;
		// The handle at offset 16 holds the Lhm.Visitor. SetTarget fills an existing handle, so
		// the inner constructor must already have created that handle.
		SetTarget((msclr.hk*)(*(long*)self + 16), new Lhm.Visitor());
		// The handle at offset 24 holds the callback object. It receives self, so the callbacks
		// can reach back to this native visitor.
		SetTarget((msclr.ta*)(*(long*)self + 24), new VisiterCallBacks(self));
		return self;
	}

	/// <summary>
	/// Wires the four visitor delegates to methods of the VisiterCallBacks object in slot 24, then
	/// assigns them to the Lhm.Visitor in slot 16. It must run after ConstructVisitor, which filled
	/// both slots. Calling it again replaces the delegates with new ones bound to the same target.
	/// </summary>
	internal unsafe static void ConnectVisitorCallbacks(Visitor* self)
	{
		Lhm.VisitComputerDelegate visitComputerCallBack = new Lhm.VisitComputerDelegate(GetTarget((msclr.ta*)(*(long*)self + 24)).VisitComputerCallBack);
		DerefTarget((msclr.hk*)(*(long*)self + 16)).visitComputerCallBack = visitComputerCallBack;
		DerefTarget((msclr.hk*)(*(long*)self + 16)).visitComputerCallBack = visitComputerCallBack;

		Lhm.VisitHardwareDelegate visitHardwareCallBack = new Lhm.VisitHardwareDelegate(GetTarget((msclr.ta*)(*(long*)self + 24)).VisitHardwareCallBack);
		DerefTarget((msclr.hk*)(*(long*)self + 16)).visitHardwareCallBack = visitHardwareCallBack;

		Lhm.VisitSensorDelegate visitSensorCallBack = new Lhm.VisitSensorDelegate(GetTarget((msclr.ta*)(*(long*)self + 24)).VisitSensorCallBack);
		DerefTarget((msclr.hk*)(*(long*)self + 16)).visitSensorCallBack = visitSensorCallBack;

		Lhm.VisitParameterDelegate visitParameterCallBack = new Lhm.VisitParameterDelegate(GetTarget((msclr.ta*)(*(long*)self + 24)).VisitParameterCallBack);
		DerefTarget((msclr.hk*)(*(long*)self + 16)).visitParameterCallBack = visitParameterCallBack;
	}

	/// <summary>
	/// Returns the inner visitor pointer that ConstructVisitor stored in self's first 8 bytes.
	/// </summary>
	internal unsafe static innerVisitor* GetPointer(Visitor* self)
	{
		return (innerVisitor*)*(long*)self;
	}

	/// <summary>
	/// Reads the callback object from slot 24 of the visitor. ConnectVisitorCallbacks creates each
	/// delegate from this object's methods.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static VisiterCallBacks GetTarget(msclr.ta* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (VisiterCallBacks)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.ta* SetTarget(msclr.ta* self, VisiterCallBacks value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(msclr.ta* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static msclr.ta* ConstructRoot(msclr.ta* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static Lhm.Visitor DerefTarget(msclr.hk* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lhm.Visitor)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static msclr.hk* SetTarget(msclr.hk* self, Lhm.Visitor value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRoot(msclr.hk* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static msclr.hk* ConstructRoot(msclr.hk* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	/// <summary>
	/// Converts count to ulong and forwards to the overload that takes an unsigned count. The
	/// conversion is unchecked, so count must not be negative: -1 would become
	/// 18446744073709551615.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	/// <summary>
	/// Wraps both the exception that stopped loading and the one raised during cleanup, so neither
	/// is lost.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the module uninitializer. InitializeUninitializer registers DomainUnload
	/// this way.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns false when the recorded reason is 0 or 1 and true for every other value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint internal_initialization_phase = __scrt_native_dllmain_reason;
		return internal_initialization_phase switch
		{
			0u => false, 
			1u => false, 
			_ => true, 
		};
	}

	/// <summary>
	/// Always returns 0. The KeepAlive call on a constant changes no state that the caller can
	/// observe.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when per-process initialization exists but has not run for the default domain. It is
	/// also true when native initialization exists, has not run, and native startup is still
	/// uninitialized. For example, HasPerProcess true and defaultDomainInitializedPerProcess false
	/// gives true whatever the native state is.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		int result;
		if ((HasPerProcess() && !defaultDomainInitializedPerProcess) || (HasNative() && !defaultDomainInitializedNative && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsModuleInitialized()
	{
		return moduleInitialized;
	}

	/// <summary>
	/// These Reset methods each put one progress or state field back to 0, false or NotStarted,
	/// with no other side effects.
	/// </summary>
	internal static void ResetInitialized()
	{
		initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		uninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void ResetInitializedPerThread()
	{
		initializedPerThread = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetInitializedVtables()
	{
		initializedVtables = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetInitializedPerProcess()
	{
		initializedPerProcess = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetInitializedNative()
	{
		initializedNative = CrtImplementationDetails.Progress.NotStarted;
	}

	/// <summary>
	/// Stores the default-domain failure message first, so a throw inside
	/// RunDefaultDomainInitialization is reported with this text by InitializeLanguageSupport.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultDomain(CrtImplementationDetails.LanguageSupport* self)
	{
		SetTarget((ti*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		RunDefaultDomainInitialization();
	}

	/// <summary>
	/// Stores its own failure message before registering DomainUnload for unload events, so a
	/// registration failure names this phase.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* self)
	{
		SetTarget((ti*)self, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	[SecurityCritical]
	internal static void InvokeAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback before clearing any state. Native runtime teardown through _cexit
	/// happens only when the native side was initialized from the constructor, and that flag and
	/// the startup state are then reset. Both initialized flags end up false, and the method always
	/// returns 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		defaultDomainInitializedPerProcess = false;
		if (defaultDomainInitializedNativeFromConstructor)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			defaultDomainInitializedNativeFromConstructor = false;
		}
		defaultDomainInitializedNative = false;
		return 0;
	}

	/// <summary>
	/// The first unload after initialization wins the Interlocked.Exchange. Later or concurrent
	/// calls, and any call before initialized is set, do nothing.
	/// </summary>
	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object sender, EventArgs e)
	{
		if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			// Decrements the domain count first. With two domains loaded the count goes from 2 to
			// 1 here, so only the second unload sees 0 and tears down the default domain.
			bool isLast = Interlocked.Decrement(ref loadedDomainCount) == 0;
			// Runs the exit callback for every domain that unloads, before any default-domain
			// teardown.
			InvokeAppExitCallback();
			if (isLast)
			{
				RunDefaultDomainUninitialization();
			}
		}
	}

	/// <summary>
	/// Undoes the domain count increment after a failed load, using the same order as DomainUnload.
	/// A second failure during cleanup is rethrown as a nested load exception that carries both
	/// errors.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Cleanup(CrtImplementationDetails.LanguageSupport* self, Exception innerException)
	{
		try
		{
			bool isLast = Interlocked.Decrement(ref loadedDomainCount) == 0;
			InvokeAppExitCallback();
			if (isLast)
			{
				RunDefaultDomainUninitialization();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Gives the message slot an empty handle, which the SetTarget calls during loading can then
	/// fill.
	/// </summary>
	[SecurityCritical]
	internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* self)
	{
		ConstructRoot((ti*)self);
		return self;
	}

	/// <summary>
	/// Frees the message handle and zeroes the slot.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* self)
	{
		FreeRoot((ti*)self);
	}

	/// <summary>
	/// Loads the module's language support. It stores a generic failure message, counts this
	/// domain, and then runs InitializeModulePhases. On any failure it undoes the count, only if
	/// the count was taken, and throws a module load exception with the current message. Phases
	/// such as InitializeDefaultDomain overwrite the message, so the exception carries the last
	/// text stored before the failure.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* self)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetTarget((ti*)self, "The C++ module failed to load.\n");
			// The empty try puts the increment in a finally block. The runtime does not interrupt
			// a finally block with a thread abort, so the count and the flag always change
			// together.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref loadedDomainCount);
				flag = true;
			}
			InitializeModulePhases(self);
		}
		catch (Exception ex)
		{
			// Cleanup decrements the count, so it is called only when the increment actually
			// happened.
			if (flag)
			{
				Cleanup(self, ex);
			}
			ThrowModuleLoadException(GetTarget((ti*)self), ex);
		}
		catch
		{
			if (flag)
			{
				Cleanup(self, null);
			}
			ThrowModuleLoadException(GetTarget((ti*)self), (Exception)null);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static string GetTarget(ti* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ti* SetTarget(ti* self, string value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(ti* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ti* ConstructRoot(ti* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		return self;
	}

	/// <summary>
	/// Returns null when no lock handle exists. Otherwise it rebuilds the GCHandle from the stored
	/// pointer and returns it boxed as a ValueType.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockHandle()
	{
		if (lockHandle == null)
		{
			return null;
		}
		IntPtr val = new IntPtr(lockHandle);
		return GCHandle.FromIntPtr(val);
	}

	/// <summary>
	/// Clears lockHandle before calling AllocateLockHandle, so AllocateLockHandle always starts
	/// from an empty field.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetLockObject(object value)
	{
		lockHandle = null;
		AllocateLockHandle(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return (byte)((GetLockObject() != null) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Creates the lock object lazily on the first reference and resets the count to 0 before
	/// adding one. The first call leaves the count at 1 and the second at 2. The count is changed
	/// without synchronization.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddLockReference()
	{
		if (!IsLockInitialized())
		{
			SetLockObject(new object());
			lockRefCount = 0;
		}
		lockRefCount++;
	}

	/// <summary>
	/// The last release frees the lock handle. After two adds, two removes take the count to 1 and
	/// then to 0, which triggers FreeLockHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RemoveLockReference()
	{
		lockRefCount--;
		if (lockRefCount == 0)
		{
			FreeLockHandle();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(GetLockObject());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	/// <summary>
	/// Returns false without entering when no lock object exists. Otherwise it enters the monitor
	/// and returns true, and the caller must later call TryExitLock or ExitLock.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference and reports whether a lock object now exists. The exit-list initializers
	/// act only when this returns true.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AcquireLockReference()
	{
		AddLockReference();
		return IsLockInitialized();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLockReference()
	{
		RemoveLockReference();
	}

	/// <summary>
	/// Allocates the exit list when a lock reference is obtained. The 256 bytes from AllocHGlobal
	/// hold 32 eight-byte entries, and the start is stored encoded with end equal to start, meaning
	/// empty. It returns 1 on success and 0 when no lock was available. AllocHGlobal throws
	/// OutOfMemoryException when it cannot allocate.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (AcquireLockReference())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size_m = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets up the app-domain exit list the same way as _initatexit_m. It returns 1 even when
	/// AcquireLockReference reports false, and in that case leaves the list fields as they were.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (AcquireLockReference())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Gets the module through the type handle of a marker type defined in this module, so the
	/// result is always this module, whoever the caller is.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		RuntimeTypeHandle typeHandle = typeof(CrtImplementationDetails.ThisModule).TypeHandle;
		return typeHandle.GetModuleHandle();
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token. The cast to int keeps only its low 32
	/// bits. The token is resolved in this module, and the native entry point of the resolved
	/// method is returned. A token that does not name a method in this module makes
	/// ResolveMethodHandle throw.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		IntPtr functionPointer = moduleHandle.ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
