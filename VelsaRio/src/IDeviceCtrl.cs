/*
 * Declares an IUnknown-based COM interface for finding devices and controlling them. Callers
 * enumerate int device handles and map them to and from port IDs and string IDs. They read each
 * device's type, channel mask, names and data-flow direction, and get or set speaker
 * configuration, headphone configuration and control structures. Handles from EnumerateDevices or
 * the lookup calls are what the per-device methods take as hDevice.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio {

    [ComImport]
    [Guid("362A59B7-9763-48FC-AFB9-DA6BEBD88CC2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDeviceCtrl {

        /// <summary>
        /// pDeviceList is the caller's array of at least MaxDevices entries; pDevicesFound reports
        /// how many handles the service wrote into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumerateDevices([In] uint MaxDevices, [Out][MarshalAs(UnmanagedType.LPArray)] int[] pDeviceList, out uint pDevicesFound);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceType([In] int hDevice, out DeviceType pDeviceType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDevicePortID([In] int hDevice, out uint pPortNID);
        /// <summary>
        /// GetDevicePortID and GetDeviceHandle are inverse lookups between a handle and a port node
        /// ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceHandle([In] uint PortNID, out int pDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceChannels([In] int hDevice, out uint pChannelMask);
        /// <summary>
        /// Name and ID strings arrive as BSTRs, which interop converts to managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceName([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string DeviceName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetControlerName([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string ControlerName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceId([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string DeviceId);
        /// <summary>
        /// Looks up a handle from an ID string of the kind GetDeviceId returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceHandleFromId([In][MarshalAs(UnmanagedType.BStr)] string DeviceId, out int hDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadPresetEx([In][MarshalAs(UnmanagedType.BStr)] string PresetName, [In][MarshalAs(UnmanagedType.BStr)] string Id);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetControlsEx([In] int hDevice, [In] ref TORLERIA_SKPICTRLS pCtrls);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetControlsRelay([In] int hDevice, [In] ref TORLERIA_SKPICTRLS pCtrls);
        /// <summary>
        /// ulBuffSize gives the size of the caller's structure, and pulCtrlSize reports the size of
        /// the controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetControlsEx([In] int hDevice, [In] ref TORLERIA_SKPICTRLS pCtrls, [In] uint ulBuffSize, out uint pulCtrlSize);
        /// <summary>
        /// SetHWSpeakerConfig, BypassSystemEq and BypassSystemComp take no device handle, unlike
        /// the per-device speaker and headphone calls around them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetHWSpeakerConfig([In] uint Config);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSpeakerConfig([In] int hDevice, [In] uint Config);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSpeakerConfig([In] int hDevice, out uint Config);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BypassSystemEq([In] uint Bypass);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BypassSystemComp([In] uint Bypass);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHeadphoneConfig([In] int hDevice, out uint Config);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetHeadphoneConfig([In] int hDevice, [In] uint Config);
        /// <summary>
        /// The Relay setters share signatures with their non-Relay counterparts, so the compiler
        /// cannot catch a call to the wrong one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetHeadphoneConfigRelay([In] int hDevice, [In] uint Config);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceDirection([In] int hDevice, out _ZALNORIA_EDataFlow dir);
        /// <summary>
        /// Resolves a handle from a data-flow direction alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDefaultDeviceHandle([In] _ZALNORIA_EDataFlow dir, out int hDevice);
    }
}
