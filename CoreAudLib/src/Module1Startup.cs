using CrtImplementationDetails;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The module's start-up and shutdown: the step list that RunManagedStartup runs, the exit tables
/// and the shared lock object's handle.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// uint.MaxValue means that no DllMain or vcclrit reason was recorded.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_dllmain_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static uint __native_vcclrit_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// Flags of the native start-up that NeedsInitialization, OnExitCleanup and IsFlagSet read;
	/// StartedCRuntime tells that this module started the C runtime. This piece of the module sets
	/// none.
	/// </summary>
	[FixedAddressValueType]
	internal static bool InitializedPerProcess;

	[FixedAddressValueType]
	internal static bool InitializedNative;

	[FixedAddressValueType]
	internal static bool ev;

	[FixedAddressValueType]
	internal static bool StartedCRuntime;

	/// <summary>
	/// How many appdomains have started the module and not yet unloaded it.
	/// </summary>
	[FixedAddressValueType]
	internal static int AppDomainCount;

	/// <summary>
	/// The process exit table: encoded begin and end, and its capacity in entries.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* __onexitbegin_m;

	[FixedAddressValueType]
	internal static unsafe void* __onexitend_m;

	[FixedAddressValueType]
	internal static ulong __exit_list_size;

	/// <summary>
	/// Runs the start-up when the runtime loads the module.
	/// </summary>
	[ModuleInitializer]
	internal static unsafe void StartModule()
	{
		LanguageSupport support;
		AllocHandleSlot(&support);
		try
		{
			RunManagedStartup(&support);
		}
		finally
		{
			FreeHandleSlot(&support);
		}
	}

	/// <summary>
	/// The start-up steps. Each one stores its message before it runs, so that a failure reports
	/// the step that failed.
	/// </summary>
	internal static unsafe void RunStartupSteps(LanguageSupport* support)
	{
		OnInitFailedAppDomain(support);
		SetHandleMessage((NativeBlock8*)support, "The C++ module failed to load during appdomain initialization.\n");
		_initatexit_app_domain();
		RegisterUnloadEvents(support);
		ExitHandlerState = 1;
	}

	/// <summary>
	/// Initializes what the default appdomain keeps for the whole process: the process exit table.
	/// </summary>
	internal static void InitializeDefaultAppDomain()
	{
		_initatexit_m();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StartedThroughVcclrIt()
	{
		return HasVcclrItReason();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StartedThroughDllMain()
	{
		return HasDllMainReason();
	}

	/// <summary>
	/// Run by the last appdomain out: the process exit callbacks and the C runtime's cleanup.
	/// </summary>
	internal static unsafe void UninitializeDefaultAppDomain()
	{
		OnExitCleanup(null);
	}

	internal static unsafe void StoreManagedObject(object value)
	{
		ManagedHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal static unsafe object GetManagedObject()
	{
		return ManagedHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(ManagedHandle)).Target;
	}

	internal static unsafe void FreeManagedObject()
	{
		if (ManagedHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(ManagedHandle)).Free();
			ManagedHandle = null;
		}
	}

	/// <summary>
	/// Runs the appdomain's exit callbacks and gives back its reference to the shared lock object.
	/// </summary>
	internal static unsafe void _app_exit_callback()
	{
		if (RunExitTable(ref __onexitbegin_app_domain, ref __onexitend_app_domain))
		{
			DecrementLockCount();
		}
	}

	/// <summary>
	/// Runs the process exit callbacks and gives back its reference to the shared lock object.
	/// </summary>
	internal static unsafe void _exit_callback()
	{
		if (RunExitTable(ref __onexitbegin_m, ref __onexitend_m))
		{
			DecrementLockCountAndFree();
		}
	}

	/// <summary>
	/// Calls the table's callbacks, the last one added first, then frees the table. Both ends and
	/// every entry are stored encoded. Returns false for a table that was never made or already run.
	/// </summary>
	static unsafe bool RunExitTable(ref void* begin, ref void* end)
	{
		if (begin == null)
		{
			return false;
		}
		void** first = (void**)_decode_pointer(begin);
		void** entry = (void**)_decode_pointer(end);
		begin = null;
		end = null;
		while (--entry >= first)
		{
			void* callback = _decode_pointer(*entry);
			if (callback != null)
			{
				((delegate*<void>)callback)();
			}
		}
		Marshal.FreeHGlobal(new IntPtr(first));
		return true;
	}
}
