/*
 * Declares managed views of COM interfaces for controlling audio devices and effects: device
 * enumeration and configuration, digital output rate, two groups of effect settings, and a banded
 * equalizer. None of them has managed code; every method is supplied by the runtime, which
 * forwards the call through the COM object's vtable and marshals each argument as its attributes
 * dictate. A caller casts a COM object to one of these interfaces, which makes the runtime call
 * QueryInterface with that interface's Guid. It then gets int device handles from IDeviceCtrl2 and
 * passes them as the first argument of most other methods. PreserveSig is not set, so each void
 * method maps to an HRESULT-returning slot, and a failure HRESULT surfaces as a thrown exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    /// <summary>
    /// COM interop interface: member order fixes the vtable layout the service expects, so methods
    /// must not be reordered, inserted or removed here. It derives from the IUnknown-only
    /// IDeviceCtrl, whose members are declared again first so that they keep the first slots.
    /// </summary>
    [ComImport]
    [Guid("23A9AFA3-68E0-4111-A650-11714C8C28B7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDeviceCtrl2 : IDeviceCtrl
    {
        /// <summary>
        /// MaxDevices caps how many handles the service writes; pDevicesFound reports how many were
        /// written into the caller's pDeviceList, an array of at least MaxDevices entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EnumerateDevices([In] uint MaxDevices, [Out][MarshalAs(UnmanagedType.LPArray)] int[] pDeviceList, out uint pDevicesFound);

        /// <summary>
        /// The enum out parameter is marshaled as its underlying integer, so a value the service
        /// writes that DeviceType does not name still arrives, as an unnamed enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceType([In] int hDevice, out VelsaRio.DeviceType pDeviceType);

        /// <summary>
        /// Single-port form, giving one uint port ID per handle. Its array overload sits later in
        /// the vtable. C# overload resolution picks between the two by argument list, while the
        /// runtime binds each to its own slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDevicePortID([In] int hDevice, out uint pPortNID);

        /// <summary>
        /// Maps the other way from GetDevicePortID: a uint port ID goes in and an int handle comes
        /// out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceHandle([In] uint PortNID, out int pDevice);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceChannels([In] int hDevice, out uint pChannelMask);

        /// <summary>
        /// The service allocates the BSTR. The marshaler copies it into a managed string and frees
        /// the native one, so the caller has nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceName([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string DeviceName);

        /// <summary>
        /// Same BSTR out marshaling as GetDeviceName. An IUnknown-based interface is called by
        /// slot, so renaming a member here does not change the binding, but reordering members
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetControlerName([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string ControlerName);

        /// <summary>
        /// The string output has the same type that GetDeviceHandleFromId takes as input, so a
        /// device can be looked up by string as well as by port ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceId([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string DeviceId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceHandleFromId([In][MarshalAs(UnmanagedType.BStr)] string DeviceId, out int hDevice);

        /// <summary>
        /// Unlike IEQCtrl.LoadPreset, this names its target with a BSTR Id rather than an int
        /// handle. The marshaler copies both strings into BSTRs for the call and releases them
        /// afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LoadPresetEx([In][MarshalAs(UnmanagedType.BStr)] string PresetName, [In][MarshalAs(UnmanagedType.BStr)] string Id);

        /// <summary>
        /// TORLERIA_SKPICTRLS is passed by reference, so its declared layout must match the native
        /// structure field for field. SetControlsRelay below takes the same arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetControlsEx([In] int hDevice, [In] ref TORLERIA_SKPICTRLS pCtrls);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetControlsRelay([In] int hDevice, [In] ref TORLERIA_SKPICTRLS pCtrls);

        /// <summary>
        /// Passes the same struct by reference, with a uint buffer size going in and a uint size
        /// coming out beside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetControlsEx([In] int hDevice, [In] ref TORLERIA_SKPICTRLS pCtrls, [In] uint ulBuffSize, out uint pulCtrlSize);

        /// <summary>
        /// This is the only speaker setter in this interface that takes no device handle, unlike
        /// SetSpeakerConfig below. Config is a raw uint in both, not an enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetHWSpeakerConfig([In] uint Config);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetSpeakerConfig([In] int hDevice, [In] uint Config);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetSpeakerConfig([In] int hDevice, out uint Config);

        /// <summary>
        /// Bypass is a uint rather than a bool. Like BypassSystemComp, this method takes no device
        /// handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void BypassSystemEq([In] uint Bypass);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void BypassSystemComp([In] uint Bypass);

        /// <summary>
        /// The getter, the setter and the relay setter for the headphone config all carry the same
        /// raw uint, as the speaker methods do.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetHeadphoneConfig([In] int hDevice, out uint Config);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetHeadphoneConfig([In] int hDevice, [In] uint Config);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetHeadphoneConfigRelay([In] int hDevice, [In] uint Config);

        /// <summary>
        /// _ZALNORIA_EDataFlow is an output here and the input of GetDefaultDeviceHandle, so a
        /// direction read from one device can be used to ask for the default handle for that
        /// direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceDirection([In] int hDevice, out _ZALNORIA_EDataFlow dir);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDefaultDeviceHandle([In] _ZALNORIA_EDataFlow dir, out int hDevice);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceVendorID([In] int hDevice, out uint pVendorID, out uint pSubsystemID);

        /// <summary>
        /// This overload shares its name with the single-port GetDevicePortID above. COM calls go
        /// by vtable slot, not by name, so both must stay in this position and order or every later
        /// method will call the wrong slot. The service writes the port IDs into the caller's
        /// pPortNIDs array, which must hold every port of the device, and their count to pNumNIDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDevicePortID([In] int hDevice, [Out][MarshalAs(UnmanagedType.LPArray)] uint[] pPortNIDs, out uint pNumNIDs);

        /// <summary>
        /// isPlugged is an int out with no bool conversion, so whatever value the service writes
        /// comes through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void QueryDevicePluggedIn([In] int hDevice, out int isPlugged);

        /// <summary>
        /// Takes a codec handle plus a uint port ID of the type GetDevicePortID yields, so it
        /// queries one port rather than the whole device.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void QueryPortPluggedIn([In] int hCODEC, [In] uint nid, out int isPlugged);

        /// <summary>
        /// UnmanagedType.Struct on an out object means a VARIANT. The marshaler turns its contents
        /// into a managed object; for example, a SAFEARRAY becomes a managed array. Callers must
        /// therefore cast by the runtime type they actually receive.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDevicePinInfo([In] int hCODEC, [In] int hDevice, [In] uint modeFlags, [MarshalAs(UnmanagedType.Struct)] out object pPinInfo);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceAssociation([In] int hCODEC, [In] int hDevice, [MarshalAs(UnmanagedType.Struct)] out object pAssociations);

        /// <summary>
        /// Two VARIANT outs are filled by one call. The pPortNIDs output recurs in
        /// GetDeviceConnectivity and GetDeviceLocation, each pairing port IDs with a second
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceSequence([In] int hCODEC, [In] int hDevice, [MarshalAs(UnmanagedType.Struct)] out object pPortNIDs, [MarshalAs(UnmanagedType.Struct)] out object pSequences);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceConnectivity([In] int hCODEC, [In] int hDevice, [MarshalAs(UnmanagedType.Struct)] out object pPortNIDs, [MarshalAs(UnmanagedType.Struct)] out object pConnectivity);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceLocation([In] int hCODEC, [In] int hDevice, [MarshalAs(UnmanagedType.Struct)] out object pPortNIDs, [MarshalAs(UnmanagedType.Struct)] out object pLocations);

        /// <summary>
        /// Four uint outs are filled by a single call, so all four values come from the same query
        /// of the device.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EDIDGetHDMIReceiverCapability([In] int hDevice, out uint FormatSupported, out uint PcmBitsAndSampleRates, out uint Ac3BitsAndSampleRates, out uint WmaBitsAndSampleRates);

        /// <summary>
        /// Two outs of different types, a uint and an int. C# requires the caller to supply both as
        /// out arguments even when only one is wanted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void HasSlavedDevice([In] int hDevice, out uint pHasSlavedDevice, out int pIsPlugged);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetSupportedFormats([In] int hDevice, [MarshalAs(UnmanagedType.Struct)] out object arrayofWFXs);

        /// <summary>
        /// Both formats are passed as VARIANTs by reference. C# requires each ref argument to be an
        /// assigned object variable, not a literal or a property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetDeviceFormat([In] int hDevice, [In][MarshalAs(UnmanagedType.Struct)] ref object WFX1, [In][MarshalAs(UnmanagedType.Struct)] ref object WFX2);

        /// <summary>
        /// flag goes through as a raw uint, and the format comes back as a VARIANT like the other
        /// object outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceFormat([In] int hDevice, [In] uint flag, [MarshalAs(UnmanagedType.Struct)] out object WFX);

        /// <summary>
        /// As the last declared member, this occupies the final slot of the interface. Any new
        /// member has to be appended after it so that earlier slots stay fixed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDeviceHandleFromFxId([In][MarshalAs(UnmanagedType.BStr)] string FxId, out int pDevice);
    }

    /// <summary>
    /// Dual interface: its vtable starts with IUnknown's three methods and IDispatch's four, and
    /// the declared methods follow in declaration order. The order here therefore fixes each
    /// method's slot.
    /// </summary>
    [ComImport]
    [Guid("3C53F065-9BAF-4AD0-B7E1-CA0EE48C7AEC")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDigitalRateCtrl
    {
        /// <summary>
        /// Rates is a raw uint, while the two rate methods below use the DigitalDataRate enum.
        /// Nothing in this code converts between the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void QueryDigitalDataRateCapabilities([In] int hDevice, out uint Rates);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetDigitalDataRate([In] int hDevice, out DigitalDataRate Rate);

        /// <summary>
        /// The enum is passed as its underlying integer. Nothing here checks it against
        /// QueryDigitalDataRateCapabilities before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetDigitalDataRate([In] int hDevice, [In] DigitalDataRate Rate);

        /// <summary>
        /// Enable is a 32-bit int rather than a bool, matching DigitalDataOutputGetEnable below, so
        /// no bool marshaling conversion takes place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DigitalDataOutputSetEnable([In] int hDevice, [In] int Enable);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DigitalDataOutputGetEnable([In] int hDevice, out int Enable);
    }

    /// <summary>
    /// Also a dual interface, so the same seven leading slots apply. The first four members use
    /// [In] and out; the rest take plain by-value ints for setters and ref ints for getters.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("8D7DBA17-6F60-41D4-B51D-F1C630BC3672")]
    public interface IFentetiaDLCtrls
    {
        /// <summary>
        /// Mode, like the enum out of DDLGetDDLMode, travels as its underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLSetDDLMode([In] int hDevice, [In] FentetiaDLMode Mode);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLGetDDLMode([In] int hDevice, out FentetiaDLMode Mode);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLSetEnable([In] int hDevice, [In] int Enable);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLGetEnable([In] int hDevice, out int Enable);

        /// <summary>
        /// Uses ref rather than out, so C# requires bAnalogMute to be assigned before the call. The
        /// int is passed by address, so the service writes its result straight into the caller's
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLGetAnalogMute(int hDevice, ref int bAnalogMute);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLSetAnalogMute(int hDevice, int bAnalogMute);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLGetDigitalMute(int hDevice, ref int bDigitalMute);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLSetDigitalMute(int hDevice, int bDigitalMute);

        /// <summary>
        /// Same pairing as the mute methods, with a ref getter and a by-value setter, each in its
        /// own adjacent slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLGetDigitalPcmDownmix(int hDevice, ref int bDigitalPcmDownmix);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLSetDigitalPcmDownmix(int hDevice, int bDigitalPcmDownmix);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLGetAnalogDownmix(int hDevice, ref int bAnalogDownmix);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLSetAnalogDownmix(int hDevice, int bAnalogDownmix);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLGetSurroundDownmix(int hDevice, ref int bSurroundDownmix);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLSetSurroundDownmix(int hDevice, int bSurroundDownmix);

        /// <summary>
        /// Last pair of this interface. Get comes before Set here, and each occupies its own slot,
        /// so swapping them would swap the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLGetSwapSurrounds(int hDevice, ref int bSwapSurrounds);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DDLSetSwapSurrounds(int hDevice, int bSwapSurrounds);
    }

    /// <summary>
    /// Dual interface of get/set pairs over enums, ints and one float, each taking a device handle
    /// first. The Get/Set order varies between pairs and must be kept exactly as declared.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("C3C65EDE-9867-4C9E-B62A-66CB8321E63E")]
    public interface IFentetiaMSCtrls
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FentetiaSetSpeakerConfiguration([In] int hDevice, [In] FentetiaSpeakerConfig Config);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FentetiaGetSpeakerConfiguration([In] int hDevice, out FentetiaSpeakerConfig Config);

        /// <summary>
        /// The headphone mode enum is marshaled as its integer in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DHPSetHeadphoneMode([In] int hDevice, [In] FentetiaHPMode HPMode);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DHPGetHeadphoneMode([In] int hDevice, out FentetiaHPMode HPMode);

        /// <summary>
        /// The cutoff is an int here, unlike the float band frequencies in IEQCtrl.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DHPSetLFECutoff([In] int hDevice, [In] int CutoffFreqHZ);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DHPGetLFECutoff([In] int hDevice, out int CutoffFreqHZ);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DVSSetVSEnable([In] int hDevice, [In] int VSEnabled);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DVSGetVSEnable([In] int hDevice, out int VSEnabled);

        /// <summary>
        /// In this pair the getter comes before the setter, the reverse of the pairs around it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DVSGetVSMode([In] int hDevice, out FentetiaVSMode Mode);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DVSSetVSMode([In] int hDevice, [In] FentetiaVSMode Mode);

        /// <summary>
        /// The PLIIx mode pair also places Get first, while the dimension, panorama, center-width
        /// and cutoff pairs below place Set first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxGetPLIIxMode([In] int hDevice, out FentetiaPLIIxMode PLIIxMode);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxSetPLIIxMode([In] int hDevice, [In] FentetiaPLIIxMode PLIIxMode);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxSetDimension([In] int hDevice, [In] FentetiaPLIIxDimension Dimension);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxGetDimension([In] int hDevice, out FentetiaPLIIxDimension Dimension);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxSetPanoramaEnable([In] int hDevice, [In] int PanoramaEnabled);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxGetPanoramaEnable([In] int hDevice, out int PanoramaEnabled);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxSetCenterWidth([In] int hDevice, [In] FentetiaPLIIxCenterWidth Width);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxGetCenterWidth([In] int hDevice, out FentetiaPLIIxCenterWidth Width);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxSetHPFCutoff([In] int hDevice, [In] int CutoffFreqHZ);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DPLIIxGetHPFCutoff([In] int hDevice, out int CutoffFreqHZ);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DMSSetEnable([In] int hDevice, [In] int Enable);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DMSGetEnable([In] int hDevice, out int Enable);

        /// <summary>
        /// The gain is a float. As in the DDL interface, the getter takes ref, so the variable must
        /// be assigned before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StereoMixGetGain(int hDevice, ref float pdbGain);

        /// <summary>
        /// The gain is passed by value as a 32-bit float.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StereoMixSetGain(int hDevice, float dbGain);
    }

    /// <summary>
    /// Dual interface for a banded equalizer. Per-band values are addressed by a uint band index
    /// after the device handle, and presets are named by BSTR strings.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("D042DA6F-1817-455A-949B-F6FB9F561717")]
    public interface IEQCtrl
    {
        /// <summary>
        /// The band count is a uint, the same type as the idxBand arguments of the per-band methods
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetNumberOfBands([In] int hDevice, out uint pNumOfBands);

        /// <summary>
        /// Frequency, gain and bandwidth are floats per band, while filter type, channel mask and
        /// group ID are raw uints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetBandCenterFrequency([In] int hDevice, [In] uint idxBand, out float pFreq);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBandCenterFrequency([In] int hDevice, [In] uint idxBand, [In] float Freq);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetBandGain([In] int hDevice, [In] uint idxBand, out float pGainDb);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBandGain([In] int hDevice, [In] uint idxBand, [In] float GainDb);

        /// <summary>
        /// Loads a preset by device handle. LoadPresetName below instead names its target with a
        /// stream string and two ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LoadPreset([In] int hDevice, [In][MarshalAs(UnmanagedType.BStr)] string PresetName);

        /// <summary>
        /// nRegRoot and nEffectId are passed to the service unchanged as ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LoadPresetName([In][MarshalAs(UnmanagedType.BStr)] string StreamId, [In][MarshalAs(UnmanagedType.BStr)] string PresetName, [In] int nRegRoot, [In] int nEffectId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SavePreset([In] int hDevice, [In][MarshalAs(UnmanagedType.BStr)] string PresetName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SavePresetName([In][MarshalAs(UnmanagedType.BStr)] string StreamId, [In][MarshalAs(UnmanagedType.BStr)] string PresetName, [In] int nRegRoot, [In] int nEffectId);

        /// <summary>
        /// Both lists come back as VARIANTs, and their managed types depend on what the service
        /// places in them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetPresetNameList([In] int hDevice, [MarshalAs(UnmanagedType.Struct)] out object PresetNames, [MarshalAs(UnmanagedType.Struct)] out object PresetNamesLocalized);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetFilterType([In] int hDevice, [In] uint idxBand, out uint pType);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFilterType([In] int hDevice, [In] uint idxBand, [In] uint Type);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetChannelMask([In] int hDevice, [In] uint idxBand, out uint pChannelMask);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetChannelMask([In] int hDevice, [In] uint idxBand, [In] uint channelMask);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetBandGroupID([In] int hDevice, [In] uint idxBand, out uint pGroupID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBandGroupID([In] int hDevice, [In] uint idxBand, [In] uint GroupID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetBandBandwidth([In] int hDevice, [In] uint idxBand, out float pBandwidth);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBandBandwidth([In] int hDevice, [In] uint idxBand, [In] float Bandwidth);

        /// <summary>
        /// PresetName is the caller's buffer for the UTF-16 name. wLength is in/out: the caller
        /// passes the buffer's capacity and receives the length the service reports. Modified is nonzero when the current settings differ from
        /// the stored preset.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetCurrentPreset([In] int hDevice, [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder PresetName, [In][Out] ref uint wLength, out uint Modified);
    }
}
