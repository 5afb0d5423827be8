/*
 * Runs the load and unload bookkeeping of a mixed native and managed module, declares the C
 * runtime, kernel32, ole32 and comctl32 entry points the module calls, and fronts a set of
 * audio-device calls. Startup goes through RunManagedStartup, which counts the appdomain in
 * AppDomainCount and keeps an error message in a GCHandle slot at the start of the support block.
 * On failure, HandleUnloadFailure undoes that count, and the message becomes the text of the
 * thrown ModuleLoadException. Unload and exit events reach OnAppDomainUnload, where ExitGuard lets
 * the body run once. The device methods turn a device ID into an index on ActivePlayer and forward
 * to player operations, while the notification callbacks raise CoreAudEvents events.
 */
using CrtImplementationDetails;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// Progress of the init stage; ResetInitProgress puts it back to NotStarted. Like the other
	/// FixedAddressValueType fields here, it keeps one fixed address for its whole lifetime.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State InitProgress;

	/// <summary>
	/// Whether the exit handler is registered; ResetExitRegistered clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool ExitRegistered;

	[FixedAddressValueType]
	internal static Progress.State UnloadProgress;

	[FixedAddressValueType]
	internal static Progress.State ExitProgress;

	/// <summary>
	/// Claimed by OnAppDomainUnload through Interlocked.Exchange: 0 means free, and 1 means the
	/// handler body has already run. ResetExitGuard makes it claimable again.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitGuard;

	/// <summary>
	/// OnAppDomainUnload does nothing while this is 0, and it leaves ExitGuard untouched in that
	/// case.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitHandlerState;

	[FixedAddressValueType]
	internal static Progress.State RegisterProgress;

	/// <summary>
	/// Capacity of the appdomain exit list in entries. _initatexit_app_domain sets it to 32 for a
	/// 256-byte block, so 256 / 32 = 8 bytes per pointer entry.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the appdomain exit list, stored in the form given by _encode_pointer. When it
	/// equals __onexitend_app_domain, the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe void* __onexitend_app_domain;

	/// <summary>
	/// Counts callers of EnsureManagedObject that have not yet been matched by a decrement; the
	/// shared object is dropped through FreeManagedObject() when it returns to zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int LockCount;

	/// <summary>
	/// Raw GCHandle value for the shared managed object, or null when none is held. GetManagedValue
	/// turns a non-null value back into a GCHandle.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* ManagedHandle;

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void* _getFiberPtrId();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _amsg_exit(int errorCode);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern void __security_init_cookie();

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Sleep", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void Sleep(uint milliseconds);

	/// <summary>
	/// Never returns normally. The catch blocks in RunManagedStartup rely on this, so the failing
	/// path ends at this throw.
	/// </summary>
	public static void ThrowModuleLoadException(string message, Exception innerException)
	{
		throw new ModuleLoadException(message, innerException);
	}

	public static void ThrowModuleLoadException(string message)
	{
		throw new ModuleLoadException(message, null);
	}

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_invalid_parameter_noinfo", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void InvokeNativeRoutine();

	/// <summary>
	/// Keeps the original startup failure as the inner exception and attaches the failure from
	/// undoing startup as NestedException. The nested value is null when the cleanup failure was
	/// caught without an Exception object.
	/// </summary>
	public static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadException("The C++ module failed to load, and undoing its start-up failed too.\n", innerException) { NestedException = nestedException };
	}

	/// <summary>
	/// The same handler is added to both events, so it can be called twice in one process.
	/// OnAppDomainUnload uses ExitGuard so that its body runs once.
	/// </summary>
	public static void RegisterModuleUninitializer(EventHandler handler)
	{
		// The default appdomain is never unloaded: the process exit stands for its unload.
		AppDomain.CurrentDomain.DomainUnload += handler;
		AppDomain.CurrentDomain.ProcessExit += handler;
	}

	/// <summary>
	/// Called from OnExitCleanup when StartedCRuntime is set.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _cexit();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?terminate@@YAXXZ", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void terminate();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encode_pointer", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* _encode_pointer(void* pointer);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_decode_pointer", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* _decode_pointer(void* pointer);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* _encoded_null();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

	[DllImport("ole32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CoInitializeEx", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int CoInitializeEx(void* reserved, uint coInit);

	[DllImport("ole32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CoTaskMemFree", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void CoTaskMemFree(void* memory);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcpy", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* memcpy(void* destination, void* source, ulong count);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CloseHandle", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int CloseHandle(void* handle);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "FormatMessageW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe uint FormatMessageW(uint flags, void* source, uint messageId, uint languageId, char* buffer, uint size, sbyte** arguments);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetLastError", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern uint GetLastError();

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "MoveFileW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int MoveFileW(char* existingFileName, char* newFileName);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "WaitForSingleObject", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe uint WaitForSingleObject(void* handle, uint milliseconds);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CreateProcessW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int CreateProcessW(char* applicationName, char* commandLine, _SECURITY_ATTRIBUTES* processAttributes, _SECURITY_ATTRIBUTES* threadAttributes, int inheritHandles, uint creationFlags, void* environment, char* currentDirectory, _STARTUPINFOW* startupInfo, _PROCESS_INFORMATION* processInformation);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CreateFileW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* CreateFileW(char* fileName, uint desiredAccess, uint shareMode, _SECURITY_ATTRIBUTES* securityAttributes, uint creationDisposition, uint flagsAndAttributes, void* templateFile);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetCurrentDirectoryW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int SetCurrentDirectoryW(char* pathName);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetCurrentDirectoryW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe uint GetCurrentDirectoryW(uint bufferLength, char* buffer);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memset", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* memset(void* destination, int value, ulong count);

	/// <summary>
	/// Frees memory in the Dispose methods below when bit 0 of their flags is set.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPEAX@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void delete(void* pointer);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPEAX_K@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* @new(ulong size);

	[DllImport("ole32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "PropVariantClear", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int PropVariantClear(tagPROPVARIANT* propVariant);

	[DllImport("ole32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CoCreateInstance", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int CoCreateInstance(_GUID* classId, IUnknown* outer, uint context, _GUID* interfaceId, void** instance);

	/// <summary>
	/// Used by IsEqualGUID to compare two GUIDs byte by byte.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcmp", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int memcmp(void* first, void* second, ulong count);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "wcsncmp", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int wcsncmp(char* first, char* second, ulong count);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "wcslen", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe ulong wcslen(char* text);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "OutputDebugStringW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void OutputDebugStringW(char* text);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "wcsncpy_s", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int wcsncpy_s(char* destination, ulong destinationSize, char* source, ulong count);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "sin", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern double sin(double value);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_purecall", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int _purecall();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "cos", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern double cos(double value);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "sqrt", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern double sqrt(double value);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fclose", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int fclose(_iobuf* stream);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fseek", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int fseek(_iobuf* stream, int offset, int origin);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fread", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe ulong fread(void* buffer, ulong size, ulong count, _iobuf* stream);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fsetpos", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int fsetpos(_iobuf* stream, long* position);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fgetpos", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int fgetpos(_iobuf* stream, long* position);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_wfopen_s", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int _wfopen_s(_iobuf** stream, char* fileName, char* mode);

	[DllImport("comctl32.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "InitCommonControlsEx", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int InitCommonControlsEx(tagINITCOMMONCONTROLSEX* controls);

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasDllMainReason()
	{
		// uint.MaxValue marks that no DllMain reason has been recorded.
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllProcessAttach()
	{
		// 1 is the Windows DLL_PROCESS_ATTACH reason; IsDllProcessDetach below tests for
		// DLL_PROCESS_DETACH, which is 0.
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasVcclrItReason()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Returns true when no DllMain reason is recorded, when a vcclrit reason is present, or when
	/// the DllMain reason is neither attach nor detach. For example, reason 2 returns true, and
	/// reason 1 with no vcclrit reason returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeInitPending()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Returns 0 whatever cookie holds, matching the void* to int shape of OnExitCleanup.
	/// </summary>
	internal static unsafe int KeepCookieAlive(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// The module still needs initializing when it was started through vcclrit and is not yet
	/// initialized per process, or when it was started through DllMain, its native part is not yet
	/// initialized and native startup is still uninitialized.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (StartedThroughVcclrIt() && !InitializedPerProcess) || (StartedThroughDllMain() && !InitializedNative && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFlagSet()
	{
		return ev;
	}

	internal static void ResetExitHandlerState()
	{
		ExitHandlerState = 0;
	}

	internal static void ResetExitGuard()
	{
		ExitGuard = 0;
	}

	internal static void ResetExitRegistered()
	{
		ExitRegistered = false;
	}

	/// <summary>
	/// Like the other Reset methods, this sets one field back to its starting value and touches no
	/// other field, so a full reset needs a call to each one.
	/// </summary>
	internal static void ResetInitProgress()
	{
		InitProgress = Progress.State.NotStarted;
	}

	internal static void ResetExitProgress()
	{
		ExitProgress = Progress.State.NotStarted;
	}

	internal static void ResetRegisterProgress()
	{
		RegisterProgress = Progress.State.NotStarted;
	}

	internal static void ResetUnloadProgress()
	{
		UnloadProgress = Progress.State.NotStarted;
	}

	/// <summary>
	/// The message is stored in the support block before InitializeDefaultAppDomain() runs, so a
	/// failure inside InitializeDefaultAppDomain() reports the default-appdomain text.
	/// </summary>
	internal static unsafe void OnInitFailedAppDomain(LanguageSupport* support)
	{
		SetHandleMessage((NativeBlock8*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		// Any exception thrown here propagates to the caller with the default-appdomain text above
		// still in the slot.
		InitializeDefaultAppDomain();
	}

	[DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEvents(LanguageSupport* support)
	{
		SetHandleMessage((NativeBlock8*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(OnAppDomainUnload);
	}

	/// <summary>
	/// Named wrapper used by HandleUnloadFailure, so the cleanup path calls the appdomain exit
	/// callback the same way OnAppDomainUnload does.
	/// </summary>
	internal static void InvokeAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callbacks first, then clears InitializedPerProcess. The C runtime is shut down
	/// with _cexit only when StartedCRuntime is set, and StartedCRuntime is cleared afterwards so a
	/// second call does not run _cexit again.
	/// </summary>
	internal static unsafe int OnExitCleanup(void* cookie)
	{
		_exit_callback();
		InitializedPerProcess = false;
		if (StartedCRuntime)
		{
			_cexit();
			// With InitializedNative also cleared below, a module started through DllMain again
			// satisfies NeedsInitialization after this cleanup.
			__native_startup_state = __enative_startup_state.__uninitialized;
			StartedCRuntime = false;
		}
		InitializedNative = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		if (ExitHandlerState != 0 && Interlocked.Exchange(ref ExitGuard, 1) == 0)
		{
			// The decrement pairs with the increment in RunManagedStartup, and only the caller
			// that brings AppDomainCount to zero runs UninitializeDefaultAppDomain().
			bool isLast = Interlocked.Decrement(ref AppDomainCount) == 0;
			// The exit callback runs on every unload that gets past the guard, before the default
			// appdomain is uninitialized by the last one.
			_app_exit_callback();
			if (isLast)
			{
				UninitializeDefaultAppDomain();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void HandleUnloadFailure(LanguageSupport* support, Exception innerException)
	{
		try
		{
			bool isLast = Interlocked.Decrement(ref AppDomainCount) == 0;
			InvokeAppExitCallback();
			if (isLast)
			{
				UninitializeDefaultAppDomain();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			// The untyped catch has no Exception object to pass, so null goes in as the nested
			// exception.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// The empty try with the work in its finally makes the increment of AppDomainCount and the
	/// setting of started one step that cannot be split by an asynchronous exception.
	/// HandleUnloadFailure then decrements only when the increment really happened.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void RunManagedStartup(LanguageSupport* support)
	{
		// Records whether AppDomainCount was incremented, so the catch blocks undo only an
		// increment that happened.
		bool started = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The failure text reported is whatever the slot holds when the failure happens, so
			// this generic text stands unless a later SetHandleMessage call replaces it.
			SetHandleMessage((NativeBlock8*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref AppDomainCount);
				started = true;
			}
			// Any exception from here reaches the catch blocks after started is already true, so
			// HandleUnloadFailure takes the count back.
			RunStartupSteps(support);
		}
		catch (Exception exception)
		{
			if (started)
			{
				HandleUnloadFailure(support, exception);
			}
			// Throws, so a failed startup never returns normally from this method; the exception
			// carries the slot's message and the original exception as its inner exception.
			ThrowModuleLoadException(GetHandleMessage((NativeBlock8*)support), exception);
		}
		catch
		{
			if (started)
			{
				HandleUnloadFailure(support, null);
			}
			ThrowModuleLoadException(GetHandleMessage((NativeBlock8*)support), null);
		}
	}

	/// <summary>
	/// The support block begins with an 8-byte slot that holds a GCHandle. This must run before
	/// SetHandleMessage or GetHandleMessage read that slot, and FreeHandleSlot releases it.
	/// </summary>
	internal static unsafe LanguageSupport* AllocHandleSlot(LanguageSupport* support)
	{
		AllocGcHandle((NativeBlock8*)support);
		return support;
	}

	internal static unsafe void FreeHandleSlot(LanguageSupport* support)
	{
		FreeGcHandle((NativeBlock8*)support);
	}

	[DebuggerStepThrough]
	internal static unsafe NativeBlock8* AllocGcHandle(NativeBlock8* block)
	{
		*(long*)block = ((IntPtr)GCHandle.Alloc(null)).ToInt64();
		return block;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(NativeBlock8* block)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)block);
		handle.Free();
		*(long*)block = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe NativeBlock8* SetHandleMessage(NativeBlock8* block, string message)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)block);
		// Only the target changes; the handle and the stored slot value stay the same. The block
		// is returned so the call can be chained.
		handle.Target = message;
		return block;
	}

	internal static unsafe string GetHandleMessage(NativeBlock8* block)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)block);
		// Returns null when no message has been stored since the handle was allocated with a null
		// target.
		return (string)handle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ValueType GetManagedValue()
	{
		// Returns the GCHandle itself, boxed as a ValueType, and not its target; without a handle
		// the result is null.
		if (ManagedHandle != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(ManagedHandle));
		}
		return null;
	}

	[DebuggerStepThrough]
	internal static unsafe void SetManagedValue(object value)
	{
		// ManagedHandle is cleared first so StoreManagedObject starts with no handle held.
		ManagedHandle = null;
		StoreManagedObject(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasManagedObject()
	{
		return GetManagedObject() != null;
	}

	[DebuggerStepThrough]
	internal static unsafe void EnsureManagedObject()
	{
		// Two callers in a row leave LockCount at 1 and then 2. Two DecrementLockCount calls bring
		// it to 1 and then 0, and the second frees the object.
		if (!HasManagedObject())
		{
			ManagedHandle = null;
			StoreManagedObject(new object());
			// A new object starts from a count of 0, so no count left from an earlier object
			// carries over before the increment below.
			LockCount = 0;
		}
		LockCount++;
	}

	[DebuggerStepThrough]
	internal static void DecrementLockCount()
	{
		LockCount--;
		if (LockCount == 0)
		{
			FreeManagedObject();
		}
	}

	[DebuggerStepThrough]
	internal static void EnterManagedLock()
	{
		Monitor.Enter(GetManagedObject());
	}

	[DebuggerStepThrough]
	internal static void ExitManagedLock()
	{
		Monitor.Exit(GetManagedObject());
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterManagedLock()
	{
		// This is not a timed attempt: when the object exists, it blocks until the lock is held.
		// It returns false without locking when there is no object.
		bool result = false;
		if (HasManagedObject())
		{
			Monitor.Enter(GetManagedObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitManagedLock()
	{
		// True tells the caller that a Monitor.Exit was made on the shared object.
		bool result = false;
		if (HasManagedObject())
		{
			Monitor.Exit(GetManagedObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureAndCheckObject()
	{
		// LockCount goes up whether or not the object exists afterwards, so each call still needs
		// a matching decrement.
		EnsureManagedObject();
		return HasManagedObject();
	}

	[DebuggerStepThrough]
	internal static void DecrementLockCountAndFree()
	{
		LockCount--;
		if (LockCount == 0)
		{
			FreeManagedObject();
		}
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (EnsureAndCheckObject())
		{
			// 256 bytes holds 32 entries of 8 bytes each, matching __exit_list_size. Begin and end
			// start out equal, which marks an empty list, and both are stored in encoded form.
			IntPtr memory = Marshal.AllocHGlobal(256);
			__onexitbegin_m = _encode_pointer(memory.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32ul;
			result = 1;
		}
		// 1 means the list was allocated; 0 means no shared object exists and nothing was
		// allocated.
		return result;
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		if (EnsureAndCheckObject())
		{
			IntPtr memory = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = _encode_pointer(memory.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32ul;
		}
		// Returns 1 even when no shared object exists and no list was allocated.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// Handle of the module that contains the ThisModule type, used to resolve metadata tokens
		// in ResolveMethodPointer.
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		// The argument holds a metadata method token, not a callable address. It is narrowed to
		// int, resolved in this module, and replaced by the method's runtime entry point.
		IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Bit 0 of flags decides whether memory is released: flags 0 only releases the player held by
	/// the object, while flags 1 also deletes self. The returned pointer is self, which must not be
	/// used after a delete. The other Dispose methods below follow the same pattern.
	/// </summary>
	internal static unsafe void* DisposeCoreAudioNative(CoreAudUm* self, uint flags)
	{
		ReleaseActivePlayer(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments)
	{
		// This wrapper and the two below pass their arguments unchanged to the wide-character
		// entry points.
		return FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
	}

	internal static unsafe int MoveFile(char* lpExistingFileName, char* lpNewFileName)
	{
		return MoveFileW(lpExistingFileName, lpNewFileName);
	}

	internal static unsafe int SetCurrentDirectory(char* lpPathName)
	{
		return SetCurrentDirectoryW(lpPathName);
	}

	/// <summary>
	/// Clears ActivePlayer after disposing, so a second call does nothing and later calls never use
	/// a freed player.
	/// </summary>
	internal static unsafe void ReleaseActivePlayer(CoreAudUm* self)
	{
		if (ActivePlayer != null)
		{
			// Passes 1 so the player's memory is deleted along with its teardown.
			DisposePlayer(ActivePlayer, 1u);
			ActivePlayer = null;
		}
	}

	internal static unsafe void* DisposePlayer(Player* self, uint flags)
	{
		DestructPlayer(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// RefreshDevices runs before the count is read so that CountDevices sees the current device
	/// list.
	/// </summary>
	internal static unsafe int GetDeviceCount(CoreAudUm* self)
	{
		RefreshDevices(ActivePlayer, Player.PlaybackRecord.Playback);
		return CountDevices(ActivePlayer, Player.PlaybackRecord.Playback);
	}

	/// <summary>
	/// Takes a numeric index where the per-device calls below take an ID string.
	/// </summary>
	internal static unsafe void GetDeviceId(CoreAudUm* self, int nIndex, char* deviceId, int maxlength)
	{
		CopyDeviceId(ActivePlayer, Player.PlaybackRecord.Playback, nIndex, deviceId, maxlength);
	}

	/// <summary>
	/// Each per-device call turns the device ID string into an index with FindDeviceIndex first,
	/// then asks for playback-side information at that index.
	/// </summary>
	internal static unsafe void GetDeviceDescription(CoreAudUm* self, char* deviceId, char* pcDescription, int maxlength)
	{
		int nDevInfoEx = FindDeviceIndex(ActivePlayer, deviceId);
		CopyDeviceDescription(ActivePlayer, Player.PlaybackRecord.Playback, nDevInfoEx, pcDescription, maxlength);
	}

	internal static unsafe void GetDeviceName(CoreAudUm* self, char* deviceId, char* pcName, int maxlength)
	{
		int nDevInfoEx = FindDeviceIndex(ActivePlayer, deviceId);
		CopyDeviceName(ActivePlayer, Player.PlaybackRecord.Playback, nDevInfoEx, pcName, maxlength);
	}

	internal static unsafe uint GetDeviceState(CoreAudUm* self, char* deviceId)
	{
		int nDevInfoEx = FindDeviceIndex(ActivePlayer, deviceId);
		return ReadDeviceState(ActivePlayer, Player.PlaybackRecord.Playback, nDevInfoEx);
	}

	internal static unsafe WAVEFORMATEXTENSIBLE* GetDeviceFormat(CoreAudUm* self, WAVEFORMATEXTENSIBLE* format, char* deviceId)
	{
		int nDevInfoEx = FindDeviceIndex(ActivePlayer, deviceId);
		ReadDeviceFormat(ActivePlayer, format, Player.PlaybackRecord.Playback, nDevInfoEx);
		return format;
	}

	internal static unsafe void QueryDeviceId(CoreAudUm* self, char* deviceId, int nMaxLength)
	{
		int deviceIndex = FindDeviceIndex(ActivePlayer, deviceId);
		// The deviceId buffer also receives the result, so the ID passed in is overwritten,
		// limited by nMaxLength.
		CopySelectedDeviceId(ActivePlayer, deviceId, nMaxLength);
	}

	internal static unsafe void SelectDevice(CoreAudUm* self, char* deviceId)
	{
		int nDevInfoEx = FindDeviceIndex(ActivePlayer, deviceId);
		SelectDeviceAt(ActivePlayer, Player.PlaybackRecord.Playback, nDevInfoEx);
	}

	internal static unsafe void SetDeviceVolume(CoreAudUm* self, char* deviceId, float fVol)
	{
		int nWantedDevIdx = FindDeviceIndex(ActivePlayer, deviceId);
		// Passes the index with no playback selector, unlike the description, name, state and
		// format calls; fVol is forwarded unchanged.
		SetVolume(ActivePlayer, nWantedDevIdx, fVol);
	}

	internal static unsafe float GetDeviceVolume(CoreAudUm* self, char* deviceId)
	{
		int nWantedDevIdx = FindDeviceIndex(ActivePlayer, deviceId);
		return GetVolume(ActivePlayer, nWantedDevIdx);
	}

	internal static unsafe void SetDeviceMute(CoreAudUm* self, char* deviceId, int bMute)
	{
		int nWantedDevIdx = FindDeviceIndex(ActivePlayer, deviceId);
		// bMute is passed on as an int flag, and GetDeviceMute returns the same int form.
		SetMute(ActivePlayer, nWantedDevIdx, bMute);
	}

	internal static unsafe int GetDeviceMute(CoreAudUm* self, char* deviceId)
	{
		int nWantedDevIdx = FindDeviceIndex(ActivePlayer, deviceId);
		return GetMute(ActivePlayer, nWantedDevIdx);
	}

	internal static unsafe void PropVariantInit(tagPROPVARIANT* pvar)
	{
		// Zeroes 24 bytes, the PROPVARIANT size in 64-bit builds, which leaves the variant empty.
		memset(pvar, 0, 24uL);
	}

	/// <summary>
	/// Does no work and returns self. The other Construct methods here do the same, apart from
	/// calling ConstructUnknown.
	/// </summary>
	internal static unsafe GuidIncludes* ConstructGuidIncludes(GuidIncludes* self)
	{
		return self;
	}

	internal static unsafe void DestructGuidIncludes(GuidIncludes* self)
	{
	}

	internal static unsafe IMMNotificationClient* ConstructNotificationClient(IMMNotificationClient* self)
	{
		ConstructUnknown((IUnknown*)self);
		return self;
	}

	internal static unsafe IUnknown* ConstructUnknown(IUnknown* self)
	{
		return self;
	}

	internal static unsafe int OnDeviceStateChanged(CMyMMNotificationClient* self, char* pwstrDeviceId, uint dwNewState)
	{
		// Every callback returns 0 (S_OK). A state change and a removal both raise the event with
		// false, while OnDeviceAdded raises it with true.
		global::CoreAudLib.CoreAudEvents.raise_DeviceConfigChanged(false, pwstrDeviceId);
		return 0;
	}

	internal static unsafe int OnDeviceAdded(CMyMMNotificationClient* self, char* pwstrDeviceId)
	{
		global::CoreAudLib.CoreAudEvents.raise_DeviceConfigChanged(true, pwstrDeviceId);
		return 0;
	}

	internal static unsafe int OnDeviceRemoved(CMyMMNotificationClient* self, char* pwstrDeviceId)
	{
		global::CoreAudLib.CoreAudEvents.raise_DeviceConfigChanged(false, pwstrDeviceId);
		return 0;
	}

	internal static unsafe int OnDefaultDeviceChanged(CMyMMNotificationClient* self, int flow, int role, char* pwstrDefaultDeviceId)
	{
		// flow 0 is the render direction, so capture-device default changes raise nothing. The
		// role is not checked, so a render change raises the event once for each role reported.
		if (flow == 0)
		{
			global::CoreAudLib.CoreAudEvents.raise_DefaultDeviceChanged(pwstrDefaultDeviceId);
		}
		return 0;
	}

	internal static unsafe IPrivevioApoNotificationClient* ConstructApoNotificationClient(IPrivevioApoNotificationClient* self)
	{
		ConstructUnknown((IUnknown*)self);
		return self;
	}

	internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		// Compares all 16 bytes of the two GUIDs and returns 1 when they are equal and 0
		// otherwise.
		return memcmp(rguid1, rguid2, 16u) == 0 ? 1 : 0;
	}

	internal static unsafe int CompareGuids(_GUID* guidOne, _GUID* guidOther)
	{
		return IsEqualGUID(guidOne, guidOther);
	}

	internal static unsafe IAudioEndpointVolumeCallback* ConstructVolumeCallbackInterface(IAudioEndpointVolumeCallback* self)
	{
		ConstructUnknown((IUnknown*)self);
		return self;
	}

	internal static unsafe void* DisposeVolumeCallback(CVolumeCallback* self, uint flags)
	{
		DestructVolumeCallback(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe int OnDisplayNameChanged(CAudioSessionEvents* self, char* NewDisplayName, _GUID* EventContext)
	{
		// The session event handlers take no action and return 0 for every event.
		return 0;
	}

	internal static unsafe int OnIconPathChanged(CAudioSessionEvents* self, char* NewIconPath, _GUID* EventContext)
	{
		return 0;
	}

	internal static unsafe int OnChannelVolumeChanged(CAudioSessionEvents* self, uint ChannelCount, float* NewChannelVolumeArray, uint ChangedChannel, _GUID* EventContext)
	{
		return 0;
	}

	internal static unsafe int OnGroupingParamChanged(CAudioSessionEvents* self, _GUID* NewGroupingParam, _GUID* EventContext)
	{
		return 0;
	}

	internal static unsafe int OnSessionStateChanged(CAudioSessionEvents* self, int NewState)
	{
		return 0;
	}

	internal static unsafe IAudioSessionEvents* ConstructSessionEventsInterface(IAudioSessionEvents* self)
	{
		ConstructUnknown((IUnknown*)self);
		return self;
	}

	internal static unsafe void* DisposeSessionEvents(CAudioSessionEvents* self, uint flags)
	{
		DestructSessionEvents(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe void* DisposeWaveReader(WaveFileReader* self, uint flags)
	{
		DestructWaveReader(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe void* DisposeSineWaveSource(SineWaveSource* self, uint flags)
	{
		DestructSineWaveSource(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe int AreGuidsDifferent(_GUID* guidOne, _GUID* guidOther)
	{
		// Inverts CompareGuids: two equal GUIDs give 0 and two different GUIDs give 1.
		return CompareGuids(guidOne, guidOther) == 0 ? 1 : 0;
	}

	internal static unsafe global::CoreAudLib.CWasapi* ConstructWasapi(global::CoreAudLib.CWasapi* self)
	{
		return self;
	}

	/// <summary>
	/// Unlike ReleaseActivePlayer, this does not set WasapiPlayer to null after disposing.
	/// </summary>
	internal static unsafe void ReleaseWasapiPlayer(global::CoreAudLib.CWasapi* self)
	{
		if (WasapiPlayer != null)
		{
			DisposePlayer(WasapiPlayer, 1u);
		}
	}
}
