/*
 * Declares a vtable-bound COM interface for connections between a render device and a capture
 * device. Their state, volume and an effect with a delay and a level can be set and read, capture
 * devices can be listed, and window handles can be registered for event flags. Many operations
 * come as a plain member and a Thread-prefixed member with the same parameters. Both members of
 * each pair sit in one vtable in the declared order, so each keeps its own slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace VelsaRio
{
    [ComImport]
    [Guid("E0AC6318-EBB0-41C7-BD4A-8E1064772F35")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInputMonitor
    {
        /// <summary>
        /// pDeviceList and pDeviceFlags are the caller's arrays of at least MaxDevices entries, one
        /// device entry and one flag word per device found.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRecordingDevices([In] uint MaxDevices, [Out][MarshalAs(UnmanagedType.LPArray)] int[] pDeviceList, [Out][MarshalAs(UnmanagedType.LPArray)] uint[] pDeviceFlags, [Out] out uint pNumDevicesFound);

        /// <summary>
        /// Enable flags are passed as 32-bit int values rather than bool. Each connection is
        /// addressed by a render handle, a capture handle and a _ZALNORIA_eInputMonitorApp value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConnectionState([In] int renderDev, [In] int captureDev, [In] _ZALNORIA_eInputMonitorApp eApp, [In] int bEnable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectionState([In] int renderDev, [In] int captureDev, [In] _ZALNORIA_eInputMonitorApp eApp, [Out] out int pbEnabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConnectionVolume([In] int renderDev, [In] int captureDev, [In] _ZALNORIA_eInputMonitorApp eApp, [In] float fLevel);

        /// <summary>
        /// The volume getters take no _ZALNORIA_eInputMonitorApp argument, unlike the matching
        /// setters, so the value read is selected by the device pair alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectionVolume([In] int renderDev, [In] int captureDev, [Out] out float pfLevel);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadRestart([In] uint dwFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadSetConnectionVolume([In] int renderDev, [In] int captureDev, [In] _ZALNORIA_eInputMonitorApp eApp, [In] float fLevel);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadSetConnectionState([In] int renderDev, [In] int captureDev, [In] _ZALNORIA_eInputMonitorApp eApp, [In] int bEnable);

        /// <summary>
        /// This takes no arguments, while ThreadGetThreadInfo fills a caller-supplied _IMTHREADINFO
        /// passed by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetThreadInfo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadGetThreadInfo(ref _IMTHREADINFO pThreadInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadGetConnectionState([In] int renderDev, [In] int captureDev, [In] _ZALNORIA_eInputMonitorApp eApp, [Out] out int pbEnabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadGetConnectionVolume([In] int renderDev, [In] int captureDev, [Out] out float pfLevel);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadSvEvent(uint message);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSelectedCapture([In] uint groupNum, [Out] out int hDevice);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadGetSelectedCapture([In] uint groupNum, [Out] out int hDevice);

        /// <summary>
        /// Both register and unregister take the event flags alongside the remotable handle, which
        /// is passed by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd, [In] uint eventFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnRegisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd, [In] uint eventFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadRegisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd, [In] uint eventFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadUnregisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd, [In] uint eventFlags);

        /// <summary>
        /// pEventList is passed by reference, so the native side receives the address of the
        /// caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadSetEventCallback([ComAliasName("VelsaRio.ULONG_PTR")] ref uint pEventList);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveConnectionInfo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadSaveConnectionInfo();

        /// <summary>
        /// The delay is passed as an unsigned integer and the repeat level as a float, next to the
        /// same enable flag and device pair as the connection members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVocalEffect([In] int renderDev, [In] int captureDev, [In] int bEnable, [In] uint dDelaytime, [In] float fRepeatlevel);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ThreadSetVocalEffect([In] int renderDev, [In] int captureDev, [In] int bEnable, [In] uint dDelaytime, [In] float fRepeatlevel);
    }
}
