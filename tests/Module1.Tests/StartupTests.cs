/*
 * Drives the module's startup and shutdown: the type initializer, the exit list filled by
 * _atexit_m, domain unload, a failing native step, a second AppDomain and the reference-counted
 * lock. Tests that stop the module call Restart, mostly in finally, which unloads the module,
 * clears its progress flags and runs Initialize again, so later tests find it running. Exit-list
 * pointers are stored encoded and are read through DecodePointer. The shared calls list records
 * the order in which exit functions run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public unsafe class StartupTests
{
	private static readonly List<string> calls = new List<string>();

	private static void First()
	{
		calls.Add("first");
	}

	private static void Second()
	{
		calls.Add("second");
	}

	// Unloads the module, so that its exit lists run, and starts it again from the beginning.
	internal static void Restart()
	{
		Module1.DomainUnload(null, EventArgs.Empty);
		ResetFlags();
		Initialize();
	}

	private static void ResetFlags()
	{
		Module1.ResetInitialized();
		Module1.ResetUninitialized();
		Module1.ResetIsDefaultDomain();
		Module1.ResetPerProcess();
		Module1.ResetVtables();
		Module1.ResetPerAppDomain();
		Module1.ResetNative();
	}

	private static void Initialize()
	{
		CrtImplementationDetails.LanguageSupport support;
		Module1.ConstructLanguageSupport(&support);
		// The language-support object is destroyed even when Initialize throws, which
		// FailingStepThrowsWithItsMessage relies on.
		try
		{
			Module1.Initialize(&support);
		}
		finally
		{
			Module1.DestroyLanguageSupport(&support);
		}
	}

	private static IntPtr[] ExitList()
	{
		// Both bounds and every entry are stored encoded; end - begin is the number of registered
		// functions.
		void** begin = (void**)Module1.DecodePointer(Module1.__onexitbegin_m);
		void** end = (void**)Module1.DecodePointer(Module1.__onexitend_m);
		var entries = new IntPtr[end - begin];
		for (int i = 0; i < entries.Length; i++)
		{
			entries[i] = (IntPtr)Module1.DecodePointer(begin[i]);
		}
		return entries;
	}

	[Fact]
	public void TypeInitializerStartsTheModule()
	{
		// What the runtime runs when the module is first touched, run again from a stopped module.
		Module1.DomainUnload(null, EventArgs.Empty);
		ResetFlags();
		typeof(Module1).TypeInitializer.Invoke(null, null);
		Assert.Equal(1, Module1.initialized);
		Assert.True(Module1.isDefaultDomain);
		Assert.Equal(CrtImplementationDetails.Progress.Finished, Module1.initializedVtables);
		Assert.Equal(CrtImplementationDetails.Progress.Finished, Module1.initializedNative);
		Assert.Equal(CrtImplementationDetails.Progress.Finished, Module1.initializedPerProcess);
		Assert.Equal(CrtImplementationDetails.Progress.Finished, Module1.initializedPerAppDomain);
		Assert.Equal(__scrt_native_startup_state.initialized, Module1.__scrt_current_native_startup_state);
		fixed (ATL.CAtlComModule* module = &Module1.atlComModule)
		{
			Assert.Equal(72u, *(uint*)module);
		}
		// The capacity starts at 32, with three cleanups registered in the order CleanupModule,
		// CleanupCodecs, CleanupLoader.
		Assert.Equal(32ul, Module1.__exit_list_size);
		Assert.Equal(new[] { (IntPtr)(delegate*<void>)&Module1.CleanupModule, (IntPtr)(delegate*<void>)&Module1.CleanupCodecs, (IntPtr)(delegate*<void>)&Module1.CleanupLoader }, ExitList());
	}

	[Fact]
	public void DomainUnloadRunsTheCleanupsOnceLastFirst()
	{
		calls.Clear();
		Module1._atexit_m(&First);
		Module1._atexit_m(&Second);
		var presentation = new PresentationSlotTests.CountingPresentation();
		fixed (msclr.auto_gcroot* slot = &Module1.presentationSlot)
		{
			Module1.AssignPresentation(slot, presentation);
		}
		try
		{
			Module1.DomainUnload(null, EventArgs.Empty);
			// Exit functions run last-registered first, so Second runs before First.
			Assert.Equal(new[] { "second", "first" }, calls);
			Assert.Equal(1, presentation.Disposals);
			fixed (ATL.CAtlComModule* module = &Module1.atlComModule)
			{
				Assert.Equal(0u, *(uint*)module);
			}
			// After unload the exit list takes no more entries, and _atexit_m returns -1.
			Assert.Equal(-1, Module1._atexit_m(&First));
			// A second unload runs nothing again: no new calls and no second Dispose.
			Module1.DomainUnload(null, EventArgs.Empty);
			Assert.Equal(2, calls.Count);
			Assert.Equal(1, presentation.Disposals);
		}
		finally
		{
			Restart();
		}
	}

	[Fact]
	public void ExitListGrowsPastItsCapacity()
	{
		calls.Clear();
		for (int i = 0; i < 40; i++)
		{
			// 40 entries on top of the three cleanups pass the capacity of 32, which grows to 64,
			// and the list then holds 43 entries.
			Assert.Equal(0, Module1._atexit_m(&First));
		}
		Assert.Equal(64ul, Module1.__exit_list_size);
		Assert.Equal(43, ExitList().Length);
		Restart();
		// The unload inside Restart runs all 40 registered calls.
		Assert.Equal(40, calls.Count);
	}

	[Fact]
	public void FailingStepThrowsWithItsMessage()
	{
		Module1.DomainUnload(null, EventArgs.Empty);
		ResetFlags();
		// Process attach: managed code may not run from DllMain.
		Module1.__scrt_native_dllmain_reason = 1;
		try
		{
			// With reason 1 the native step fails. The vtables step is finished, the native step
			// stays Started, and initialized stays 0.
			var error = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Initialize());
			Assert.Equal("The C++ module failed to load during native initialization.\n", error.Message);
			Assert.Equal(CrtImplementationDetails.Progress.Finished, Module1.initializedVtables);
			Assert.Equal(CrtImplementationDetails.Progress.Started, Module1.initializedNative);
			Assert.Equal(0, Module1.initialized);
		}
		finally
		{
			// The reason is set back to uint.MaxValue before Restart runs Initialize again.
			Module1.__scrt_native_dllmain_reason = uint.MaxValue;
			Restart();
		}
	}

	private static void TouchModule()
	{
		Assert.Equal(1, Module1.initialized);
	}

	[Fact]
	public void UnloadingAnotherDomainLeavesTheModuleRunning()
	{
		int count = Module1.domainCount;
		var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(StartupTests).Assembly.Location) };
		// AppDomain.CreateDomain needs the .NET Framework runtime; the module starts in the second
		// domain, as TouchModule asserts.
		AppDomain domain = AppDomain.CreateDomain("second", null, setup);
		domain.DoCallBack(TouchModule);
		AppDomain.Unload(domain);
		try
		{
			// Unloading the second domain must leave the per-process state, the domain count, the
			// ATL module and the exit list working for this domain.
			Assert.True(Module1.perProcessInitialized);
			Assert.Equal(count, Module1.domainCount);
			fixed (ATL.CAtlComModule* module = &Module1.atlComModule)
			{
				Assert.Equal(72u, *(uint*)module);
			}
			Assert.Equal(0, Module1._atexit_m(&First));
			Assert.Contains((IntPtr)(delegate*<void>)&First, ExitList());
		}
		finally
		{
			Restart();
		}
	}

	[Fact]
	public void LockIsFreedWithItsLastReference()
	{
		Module1.DomainUnload(null, EventArgs.Empty);
		try
		{
			// After unload the lock does not exist, and the first AddLockRef creates it.
			Assert.False(Module1.IsLockInitialized());
			Module1.AddLockRef();
			object first = Module1.GetLockObject();
			Module1.AddLockRef();
			Module1.RemoveLockRef();
			// A second reference gets the same object, and removing that reference keeps the lock.
			Assert.Same(first, Module1.GetLockObject());
			Module1.RemoveLockRef();
			// Removing the last reference frees the lock and clears its handle.
			Assert.False(Module1.IsLockInitialized());
			Assert.True(Module1.lockHandle == null);
		}
		finally
		{
			Restart();
		}
	}
}
