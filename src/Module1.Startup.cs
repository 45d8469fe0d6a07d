using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// The module's start-up and shutdown: its constructor, the start-up sequence, the exit lists and the
// process-wide globals those build.
internal partial class Module1
{
	// The domain count and the start-up flags are native globals, one per process. C# statics are one
	// per domain, so these live in native memory that the default domain makes and keeps in its data.
	private struct ProcessState
	{
		internal int domainCount;

		internal bool perProcessInitialized;

		internal bool nativeInitialized;

		internal bool nativeInitializedFromConstructor;

		internal __scrt_native_startup_state startupState;
	}

	private unsafe static ProcessState* processState;

	internal unsafe static ref bool perProcessInitialized => ref GetProcessState()->perProcessInitialized;

	internal unsafe static ref bool nativeInitialized => ref GetProcessState()->nativeInitialized;

	internal unsafe static ref bool nativeInitializedFromConstructor => ref GetProcessState()->nativeInitializedFromConstructor;

	internal unsafe static ref int domainCount => ref GetProcessState()->domainCount;

	internal unsafe static ref __scrt_native_startup_state __scrt_current_native_startup_state => ref GetProcessState()->startupState;

	[FixedAddressValueType]
	internal static bool defaultDomainFlag;

	// No DllMain reason: the module was not started from DllMain, so managed code is safe.
	[FixedAddressValueType]
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	// Begin and end of the process exit list, both encoded, and its capacity in entries.
	[FixedAddressValueType]
	internal unsafe static void* __onexitbegin_m;

	[FixedAddressValueType]
	internal unsafe static void* __onexitend_m;

	[FixedAddressValueType]
	internal static ulong __exit_list_size;

	[FixedAddressValueType]
	internal static ATL.CAtlComModule atlComModule;

	[FixedAddressValueType]
	internal static ATL.CAtlReleaseManagedClassFactories releaseManagedClassFactories;

	[FixedAddressValueType]
	internal static std.codec_vector codecVector;

	[FixedAddressValueType]
	internal static msclr.auto_gcroot presentationSlot;

	unsafe static Module1()
	{
		CrtImplementationDetails.LanguageSupport support;
		ConstructLanguageSupport(&support);
		try
		{
			Initialize(&support);
		}
		finally
		{
			DestroyLanguageSupport(&support);
		}
	}

	// Another domain starts the module in the default domain first, which makes the block.
	private unsafe static ProcessState* GetProcessState()
	{
		if (processState == null)
		{
			if (AppDomain.CurrentDomain.IsDefaultAppDomain())
			{
				processState = (ProcessState*)Marshal.AllocHGlobal(sizeof(ProcessState));
				*processState = default(ProcessState);
				AppDomain.CurrentDomain.SetData("Module1.ProcessState", (IntPtr)processState);
			}
			else
			{
				EnterDefaultDomain();
				processState = (ProcessState*)(IntPtr)GetDefaultDomain().GetData("Module1.ProcessState");
			}
		}
		return processState;
	}

	[SecurityCritical]
	internal unsafe static void InitializeModule(CrtImplementationDetails.LanguageSupport* support)
	{
		isDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		defaultDomainFlag = isDefaultDomain;
		if (!isDefaultDomain && NeedsInitialization())
		{
			InitializeDefaultAppDomain(support);
		}
		SetHandleString((StringRoot*)support, "The C++ module failed to load during vtable initialization.\n");
		initializedVtables = CrtImplementationDetails.Progress.Started;
		// The module has no vtables to fix up.
		initializedVtables = CrtImplementationDetails.Progress.Finished;
		// The native and per-process steps run once, in the default domain.
		if (isDefaultDomain)
		{
			SetHandleString((StringRoot*)support, "The C++ module failed to load during native initialization.\n");
			initializedNative = CrtImplementationDetails.Progress.Started;
			if (!__scrt_is_safe_for_managed_code())
			{
				ThrowModuleLoadException(GetHandleString((StringRoot*)support));
			}
			if (__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
			{
				__scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
				fixed (ATL.CAtlComModule* module = &atlComModule)
				{
					ConstructAtlComModule(module);
				}
				__scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
				nativeInitializedFromConstructor = true;
			}
			nativeInitialized = true;
			initializedNative = CrtImplementationDetails.Progress.Finished;
			SetHandleString((StringRoot*)support, "The C++ module failed to load during process initialization.\n");
			initializedPerProcess = CrtImplementationDetails.Progress.Started;
			_initatexit_m();
			fixed (ATL.CAtlReleaseManagedClassFactories* factories = &releaseManagedClassFactories)
			{
				ConstructReleaseFactories(factories);
			}
			RegisterModuleCleanup();
			codecVector = default(std.codec_vector);
			RegisterCodecCleanup();
			fixed (msclr.auto_gcroot* slot = &presentationSlot)
			{
				ConstructPresentationRoot(slot, null);
			}
			RegisterLoaderCleanup();
			perProcessInitialized = true;
			initializedPerProcess = CrtImplementationDetails.Progress.Finished;
		}
		SetHandleString((StringRoot*)support, "The C++ module failed to load during appdomain initialization.\n");
		initializedPerAppDomain = CrtImplementationDetails.Progress.Started;
		_initatexit_app_domain();
		initializedPerAppDomain = CrtImplementationDetails.Progress.Finished;
		initialized = 1;
		InitializeUninitializer(support);
	}

	// The module has both per-process and native initializers.
	internal static bool HasPerProcessInitializers()
	{
		return true;
	}

	internal static bool HasNativeInitializers()
	{
		return true;
	}

	// Touching the module in the default domain starts it there; Mono keeps that domain's getter
	// internal.
	private static AppDomain GetDefaultDomain()
	{
		return (AppDomain)typeof(AppDomain).GetProperty("DefaultDomain", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
	}

	[SecuritySafeCritical]
	internal unsafe static void EnterDefaultDomain()
	{
		if (AppDomain.CurrentDomain.IsDefaultAppDomain())
		{
			KeepAliveCallback(null);
		}
		else
		{
			GetDefaultDomain().DoCallBack(EnterDefaultDomain);
		}
	}

	[SecurityCritical]
	internal unsafe static void UninitializeInDefaultDomain()
	{
		if (perProcessInitialized)
		{
			if (AppDomain.CurrentDomain.IsDefaultAppDomain())
			{
				UninitializeDefaultDomain(null);
			}
			else
			{
				GetDefaultDomain().DoCallBack(UninitializeInDefaultDomain);
			}
		}
	}

	[SecurityCritical]
	internal unsafe static void AllocLockHandle(object value)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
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
		ValueType handle = GetLockHandle();
		if (handle != null)
		{
			((GCHandle)handle).Free();
			lockHandle = null;
		}
	}

	[SecurityCritical]
	internal unsafe static int _atexit_m(delegate*<void> func)
	{
		int result = -1;
		bool locked = LockIfInitialized();
		try
		{
			if (__onexitbegin_m != null)
			{
				void** begin = (void**)DecodePointer(__onexitbegin_m);
				void** end = (void**)DecodePointer(__onexitend_m);
				if ((ulong)(end - begin) >= __exit_list_size)
				{
					begin = (void**)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(long)(__exit_list_size * 2 * 8)).ToPointer();
					end = begin + __exit_list_size;
					__exit_list_size *= 2;
					__onexitbegin_m = EncodePointer(begin);
				}
				*end = EncodePointer((void*)func);
				__onexitend_m = EncodePointer(end + 1);
				result = 0;
			}
		}
		finally
		{
			if (locked)
			{
				UnlockIfInitialized();
			}
		}
		return result;
	}

	[SecurityCritical]
	internal unsafe static void _exit_callback()
	{
		RunExitList(ref __onexitbegin_m, ref __onexitend_m);
	}

	[SecurityCritical]
	internal unsafe static void _app_exit_callback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	// Runs an exit list last-registered-first and frees it. A list never set up took no lock
	// reference, so it releases none.
	private unsafe static void RunExitList(ref void* encodedBegin, ref void* encodedEnd)
	{
		if (encodedBegin == null)
		{
			return;
		}
		void** begin = (void**)DecodePointer(encodedBegin);
		void** end = (void**)DecodePointer(encodedEnd);
		while (--end >= begin)
		{
			void* func = DecodePointer(*end);
			*end = null;
			((delegate*<void>)func)();
		}
		Marshal.FreeHGlobal((IntPtr)begin);
		encodedBegin = null;
		encodedEnd = null;
		ReleaseLock();
	}

	// Terminates the ATL COM module at process exit.
	internal unsafe static void CleanupModule()
	{
		fixed (ATL.CAtlComModule* module = &atlComModule)
		{
			TermAtlComModule(module);
		}
	}

	internal unsafe static void CleanupCodecs()
	{
		fixed (std.codec_vector* codecs = &codecVector)
		{
			DestroyCodecVector(codecs);
		}
	}

	internal unsafe static void CleanupLoader()
	{
		fixed (msclr.auto_gcroot* slot = &presentationSlot)
		{
			ResetPresentation(slot, null);
			FreeRoot((PresentationRoot*)slot);
		}
	}
}
