/*
 * Runs once, when Module1 is first used: the static constructor builds a LanguageSupport,
 * initializes through it, and destroys it even if initialization throws. InitializeModulePhases
 * does the default-domain work first, then sets up the process-wide and per-domain exit lists, and
 * last registers the uninitializer. The exit callbacks later run those lists and free them, and
 * the lock object is kept alive by a GCHandle whose raw pointer sits in lockHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one fixed address for the life of the
	/// domain; the dllmain reason starts at uint.MaxValue.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	[FixedAddressValueType]
	internal static bool defaultDomainInitializedPerProcess;

	[FixedAddressValueType]
	internal static bool defaultDomainInitializedNative;

	[FixedAddressValueType]
	internal static bool defaultDomainInitializedNativeFromConstructor;

	[FixedAddressValueType]
	internal static bool moduleInitialized;

	[FixedAddressValueType]
	internal static int loadedDomainCount;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_m;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_m;

	[FixedAddressValueType]
	internal static ulong __exit_list_size_m;

	[SecuritySafeCritical]
	unsafe static Module1()
	{
		CrtImplementationDetails.LanguageSupport languageSupport;
		ConstructLanguageSupport(&languageSupport);
		try
		{
			InitializeLanguageSupport(&languageSupport);
		}
		finally
		{
			DestroyLanguageSupport(&languageSupport);
		}
	}

	[SecurityCritical]
	internal unsafe static void InitializeModulePhases(CrtImplementationDetails.LanguageSupport* self)
	{
		isDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		if (isDefaultDomain)
		{
			InitializeDefaultDomain(self);
		}
		SetTarget((ti*)self, "The C++ module failed to load during process initialization.\n");
		// Each phase is marked Started and then Finished, so a failure inside it leaves that phase
		// at Started, and the text set on self just before matches the phase that was running.
		initializedPerProcess = CrtImplementationDetails.Progress.Started;
		_initatexit_m();
		defaultDomainInitializedPerProcess = true;
		initializedPerProcess = CrtImplementationDetails.Progress.Finished;
		SetTarget((ti*)self, "The C++ module failed to load during appdomain initialization.\n");
		initializedPerThread = CrtImplementationDetails.Progress.Started;
		_initatexit_app_domain();
		initializedPerThread = CrtImplementationDetails.Progress.Finished;
		InitializeUninitializer(self);
		initialized = 1;
		moduleInitialized = true;
	}

	[SecurityCritical]
	internal unsafe static void RunDefaultDomainInitialization()
	{
		if (NeedsInitialization())
		{
			DefaultDomainCallback(null);
		}
	}

	/// <summary>
	/// Fixed answers: this module has per-process initialization (true) and no native one (false).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPerProcess()
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNative()
	{
		return false;
	}

	[SecurityCritical]
	internal unsafe static void RunDefaultDomainUninitialization()
	{
		UninitializeDefaultDomain(null);
	}

	[SecurityCritical]
	internal unsafe static void _app_exit_callback()
	{
		CallExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
	}

	[SecurityCritical]
	internal unsafe static void _exit_callback()
	{
		CallExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size_m);
	}

	// Calls the entries of an exit list that _initatexit_m or _initatexit_app_domain set up, last first,
	// then frees the list and releases the lock reference that it took.
	[SecurityCritical]
	internal unsafe static void CallExitList(ref delegate*<void>* begin, ref delegate*<void>* end, ref ulong size)
	{
		// Nothing was registered, or the list was already run and freed.
		if (size == 0)
		{
			return;
		}
		delegate*<void>* first = (delegate*<void>*)DecodePointer(begin);
		delegate*<void>* last = (delegate*<void>*)DecodePointer(end);
		// end points one past the last entry, so the pre-decrement starts at the last registered
		// function. Every pointer, the entries included, is decoded before use.
		while (--last >= first)
		{
			((delegate*<void>)DecodePointer(*last))();
		}
		Marshal.FreeHGlobal(new IntPtr(first));
		// Clearing the references makes a second call return at the size check.
		begin = null;
		end = null;
		size = 0uL;
		ReleaseLockReference();
	}

	[SecurityCritical]
	internal unsafe static void AllocateLockHandle(object value)
	{
		// A normal GCHandle keeps the lock object alive; only its raw pointer is stored, and
		// FreeLockHandle turns it back into the handle to free it.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(value);
		lockHandle = intPtr.ToPointer();
	}

	[SecurityCritical]
	internal static object GetLockObject()
	{
		ValueType handle = GetLockHandle();
		return (handle != null) ? ((GCHandle)handle).Target : null;
	}

	[SecurityCritical]
	internal unsafe static void FreeLockHandle()
	{
		IntPtr intPtr = new IntPtr(lockHandle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		lockHandle = null;
	}
}
