using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	[FixedAddressValueType]
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	[FixedAddressValueType]
	internal static bool cwl;

	[FixedAddressValueType]
	internal static bool cwr;

	[FixedAddressValueType]
	internal static bool cwo;

	[FixedAddressValueType]
	internal static bool cwj;

	[FixedAddressValueType]
	internal static int cwm;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* cyl;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* cyp;

	[FixedAddressValueType]
	internal static ulong cym;

	[SecuritySafeCritical]
	unsafe static Module1()
	{
		b.LanguageSupport languageSupport;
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
	internal unsafe static void fdx(b.LanguageSupport* self)
	{
		isDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		if (isDefaultDomain)
		{
			InitializeDefaultDomain(self);
		}
		SetTarget((ti*)self, "The C++ module failed to load during process initialization.\n");
		initializedPerProcess = b.Progress.Started;
		_initatexit_m();
		cwl = true;
		initializedPerProcess = b.Progress.Finished;
		SetTarget((ti*)self, "The C++ module failed to load during appdomain initialization.\n");
		initializedPerThread = b.Progress.Started;
		_initatexit_app_domain();
		initializedPerThread = b.Progress.Finished;
		InitializeUninitializer(self);
		initialized = 1;
		cwj = true;
	}

	[SecurityCritical]
	internal unsafe static void fdj()
	{
		if (NeedsInitialization())
		{
			DefaultDomainCallback(null);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool fdf()
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool fdg()
	{
		return false;
	}

	[SecurityCritical]
	internal unsafe static void fea()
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
		CallExitList(ref cyl, ref cyp, ref cym);
	}

	// Calls the entries of an exit list that _initatexit_m or _initatexit_app_domain set up, last first,
	// then frees the list and releases the lock reference that it took.
	[SecurityCritical]
	internal unsafe static void CallExitList(ref delegate*<void>* begin, ref delegate*<void>* end, ref ulong size)
	{
		if (size == 0)
		{
			return;
		}
		delegate*<void>* first = (delegate*<void>*)DecodePointer(begin);
		delegate*<void>* last = (delegate*<void>*)DecodePointer(end);
		while (--last >= first)
		{
			((delegate*<void>)DecodePointer(*last))();
		}
		Marshal.FreeHGlobal(new IntPtr(first));
		begin = null;
		end = null;
		size = 0uL;
		ReleaseLockReference();
	}

	[SecurityCritical]
	internal unsafe static void fem(object value)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(value);
		lockHandle = intPtr.ToPointer();
	}

	[SecurityCritical]
	internal static object fen()
	{
		ValueType handle = GetLockHandle();
		return (handle != null) ? ((GCHandle)handle).Target : null;
	}

	[SecurityCritical]
	internal unsafe static void feo()
	{
		IntPtr intPtr = new IntPtr(lockHandle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		lockHandle = null;
	}
}
