/*
 * Checks the module's startup and shutdown state through Module1's fields. One test reads what
 * startup left behind. One runs domain unload, then its finally block rebuilds the exit lists and
 * flags so later tests see a started module. One counts lock references up and down.
 */
using System.Collections.Generic;
using System.Threading;
using Xunit;

// The module starts from its static constructor; the unload test puts back what it frees.
public unsafe class StartupTests
{
	/// <summary>
	/// Static and shared: the unload test expects this list to hold only its own two entries.
	/// </summary>
	private static readonly List<string> calls = new List<string>();

	private static void First()
	{
		calls.Add("first");
	}

	private static void Second()
	{
		calls.Add("second");
	}

	[Fact]
	public void StartRunsBothPhasesAndKeepsTheExitListsEncoded()
	{
		Assert.True(Module1.IsModuleInitialized());
		Assert.Equal(CrtImplementationDetails.Progress.Finished, Module1.initializedPerProcess);
		Assert.Equal(CrtImplementationDetails.Progress.Finished, Module1.initializedPerThread);
		Assert.True(Module1.__scrt_is_safe_for_managed_code());
		Assert.False(Module1.NeedsInitialization());
		// Both exit lists start with room for 32 entries.
		Assert.Equal(32uL, Module1.__exit_list_size_m);
		Assert.Equal(32uL, Module1.__exit_list_size_app_domain);
		// The stored list heads are encoded: decoding gives a non-null pointer that differs from
		// the stored value, and encoding it again gives the stored value back.
		void* processList = Module1.DecodePointer(Module1.__onexitbegin_m);
		void* domainList = Module1.DecodePointer(Module1.__onexitbegin_app_domain);
		Assert.True(processList != null && processList != Module1.__onexitbegin_m);
		Assert.True(domainList != null && domainList != Module1.__onexitbegin_app_domain);
		Assert.True(Module1.EncodePointer(processList) == Module1.__onexitbegin_m);
	}

	[Fact]
	public void UnloadCallsTheExitListsLastFirstAndFreesThemOnce()
	{
		// Writes two encoded function pointers into the domain exit list and sets the encoded end
		// pointer just past them, so unload has exactly two entries to run.
		delegate*<void>* list = (delegate*<void>*)Module1.DecodePointer(Module1.__onexitbegin_app_domain);
		list[0] = (delegate*<void>)Module1.EncodePointer((delegate*<void>)&First);
		list[1] = (delegate*<void>)Module1.EncodePointer((delegate*<void>)&Second);
		Module1.__onexitend_app_domain = (delegate*<void>*)Module1.EncodePointer(list + 2);
		try
		{
			Module1.DomainUnload(null, null);
			// Entries run from the last registered to the first: Second, then First.
			Assert.Equal(new[] { "second", "first" }, calls);
			Assert.Equal(1, Module1.uninitialized);
			Assert.True(Module1.__onexitbegin_m == null && Module1.__onexitend_m == null && Module1.__exit_list_size_m == 0);
			Assert.True(Module1.__onexitbegin_app_domain == null && Module1.__exit_list_size_app_domain == 0);
			Assert.False(Module1.defaultDomainInitializedPerProcess);
			Assert.Equal(0, Module1.lockRefCount);
			// After unload the lock reference count is zero and the lock can't be entered.
			Assert.False(Module1.TryEnterLock());
			// A second unload adds no calls, and the loaded domain count is then zero.
			Module1.DomainUnload(null, null);
			Assert.Equal(2, calls.Count);
			Assert.Equal(0, Module1.loadedDomainCount);
		}
		finally
		{
			// Puts back what unload freed, in this order: reset the flag, rebuild the process exit
			// list, mark the default domain as set up, rebuild the domain exit list and count the
			// domain again.
			Module1.ResetUninitialized();
			Module1._initatexit_m();
			Module1.defaultDomainInitializedPerProcess = true;
			Module1._initatexit_app_domain();
			Interlocked.Increment(ref Module1.loadedDomainCount);
		}
	}

	[Fact]
	public void LockReferencesCountUpAndDown()
	{
		// Measured against the count at entry rather than zero.
		int references = Module1.lockRefCount;
		Assert.True(Module1.AcquireLockReference());
		Assert.Equal(references + 1, Module1.lockRefCount);
		Assert.True(Module1.TryEnterLock());
		Assert.True(Module1.TryExitLock());
		Module1.ReleaseLockReference();
		Assert.Equal(references, Module1.lockRefCount);
		Assert.True(Module1.IsLockInitialized());
	}
}
