/*
 * Declares four COM interfaces that .NET code uses to drive native audio objects: a mixer control,
 * a noise reducer, a codec port configurator and an effect proxy. Casting a COM object to one of
 * these types makes the runtime call QueryInterface with the interface's GUID, and each member
 * then calls a native vtable entry. Most mixer, noise-reducer and port calls take an int device or
 * codec handle first, and the port calls also take a PortNID. None of the members uses
 * PreserveSig, so a failing HRESULT from the native side is thrown as an exception rather than
 * returned.
 */
namespace VelsaRio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    ///<summary>
    ///IMixerCtrl2 Interface
    ///</summary>
    [GuidAttribute("B4766AEB-EEAE-4360-AA9C-0C159B7B7098")]
    [ComImport()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMixerCtrl2 {
        
        /// <summary>
        /// Members of each ComImport interface here must stay in this exact order: with
        /// InterfaceIsIUnknown the runtime maps them to vtable slots right after the three IUnknown
        /// methods, so inserting, removing or reordering one makes every later call reach the wrong
        /// native function.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetRecordingDevice(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] uint PortNID);
        
        /// <summary>
        /// PortNID comes back through out, so the caller needs no initial value; this pairs with
        /// SetRecordingDevice on the same hDevice.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetRecordingDevice(
                        [InAttribute()] int hDevice, 
                        out uint PortNID);
        
        /// <summary>
        /// Gain is read for one channel chosen by ChannelID, and SetGain below takes the same
        /// handle and channel pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetGain(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] STMIX_CHANNEL ChannelID, 
                        out float pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetGain(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] STMIX_CHANNEL ChannelID, 
                        [InAttribute()] float Val);
        
        /// <summary>
        /// Mute flags travel as int rather than bool, so the marshaller does no conversion and the
        /// caller chooses and tests the values itself.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetMute(
                        [InAttribute()] int hDevice, 
                        out int pMute);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetMute(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] int bMute);
        
        /// <summary>
        /// Unlike the other setters, the input source call carries only a handle, and its getter
        /// hands a handle back through pDevice instead of taking one.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetInputSource(
                        [InAttribute()] int hDevice);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetInputSource(
                        out int pDevice);
        
        /// <summary>
        /// This int boost pair has a float dB form, GetMicrophoneBoostDB and SetMicrophoneBoostDB,
        /// further down.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetMicrophoneBoost(
                        [InAttribute()] int hDevice, 
                        out int pBoost);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetMicrophoneBoost(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] int bBoost);
        
        /// <summary>
        /// Mixer mute takes a render handle and a capture handle in one call; GetMixerMute uses the
        /// same pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetMixerMute(
                        [InAttribute()] int renderHandle, 
                        [InAttribute()] int captureHandle, 
                        [InAttribute()] int mute);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetMixerMute(
                        [InAttribute()] int renderHandle, 
                        [InAttribute()] int captureHandle, 
                        out int isMuted);
        
        /// <summary>
        /// The window is passed by ref as a _RemotableHandle under the wireHWND alias, so callers
        /// must wrap the HWND in that struct; each Register call in this interface has an
        /// Unregister twin with the same parameter list.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RegisterControlChangeNotify(
                        [InAttribute()] int hDevice, 
                        [ComAliasNameAttribute("VelsaRio.wireHWND")] [InAttribute()] ref _RemotableHandle hWnd);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UnregisterControlChangeNotify(
                        [InAttribute()] int hDevice, 
                        [ComAliasNameAttribute("VelsaRio.wireHWND")] [InAttribute()] ref _RemotableHandle hWnd);
        
        /// <summary>
        /// Endpoint notification registration takes no device handle, only the window and an
        /// eventFlags bitmask.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RegisterEndpointNotificationCallback(
                        [ComAliasNameAttribute("VelsaRio.wireHWND")] [InAttribute()] ref _RemotableHandle hWnd, 
                        [InAttribute()] uint eventFlags);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UnregisterEndpointNotificationCallback(
                        [ComAliasNameAttribute("VelsaRio.wireHWND")] [InAttribute()] ref _RemotableHandle hWnd, 
                        [InAttribute()] uint eventFlags);
        
        /// <summary>
        /// RegisterEvent combines both forms: a device handle, a window and an eventFlags mask.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RegisterEvent(
                        [InAttribute()] int hDevice, 
                        [ComAliasNameAttribute("VelsaRio.wireHWND")] [InAttribute()] ref _RemotableHandle hWnd, 
                        [InAttribute()] uint eventFlags);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UnregisterEvent(
                        [InAttribute()] int hDevice, 
                        [ComAliasNameAttribute("VelsaRio.wireHWND")] [InAttribute()] ref _RemotableHandle hWnd, 
                        [InAttribute()] uint eventFlags);
        
        /// <summary>
        /// The channel count arrives as a uint through out.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetEndpointChannelCount(
                        [InAttribute()] int hDevice, 
                        out uint pnChannelCount);
        
        /// <summary>
        /// One call returns three floats through out: the minimum and maximum level in dB and the
        /// dB increment.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetEndpointVolumeRange(
                        [InAttribute()] int hDevice, 
                        out float pfLevelMinDB, 
                        out float pfLevelMaxDB, 
                        out float pfVolumeIncrementDB);
        
        /// <summary>
        /// The support mask comes back as a raw uint; this declaration gives its bits no names.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void QueryHardwareSupport(
                        [InAttribute()] int hDevice, 
                        out uint pdwHardwareSupportMask);
        
        /// <summary>
        /// Current step and total step count come back together through two out parameters.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetEndpointVolumeStepInfo(
                        [InAttribute()] int hDevice, 
                        out uint pCurrentStep, 
                        out uint pTotalSteps);
        
        /// <summary>
        /// UnmanagedType.Struct on an object marshals pGuidEventContext as a VARIANT passed by ref,
        /// so the caller supplies an object variable and the runtime converts it to and from a
        /// VARIANT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EndpointVolumeStepDown(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] [MarshalAs(UnmanagedType.Struct)] ref object pGuidEventContext);
        
        /// <summary>
        /// Takes the same VARIANT-by-ref context as EndpointVolumeStepDown.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EndpointVolumeStepUp(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] [MarshalAs(UnmanagedType.Struct)] ref object pGuidEventContext);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetMicrophoneBoostDB(
                        [InAttribute()] int hDevice, 
                        out float fBoostLevelDB);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetMicrophoneBoostDB(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] float fBoostLevelDB);
        
        /// <summary>
        /// boostLevelsDB is an out VARIANT that the runtime turns into a managed object; the
        /// declaration fixes no element type, so the caller must test and cast what it receives.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetBoostLevels(
                        [InAttribute()] int hDevice, 
                        [MarshalAs(UnmanagedType.Struct)] out object boostLevelsDB);
        
        /// <summary>
        /// Per-channel reads come in a normalized form and a dB form, both keyed by a STMIX_CHANNEL
        /// value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetChannelVolumeLevel(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] STMIX_CHANNEL ChannelID, 
                        out float pNormLevel);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetChannelVolumeLevelDB(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] STMIX_CHANNEL ChannelID, 
                        out float pLevelDB);
        
        /// <summary>
        /// channelMask picks channels as bits, and the levels come back as one out VARIANT object
        /// rather than a typed float array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetChannelVolumeLevels(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] uint channelMask, 
                        [MarshalAs(UnmanagedType.Struct)] out object pNormLevels);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetChannelVolumeLevelsDB(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] uint channelMask, 
                        [MarshalAs(UnmanagedType.Struct)] out object pLevelsDB);
        
        /// <summary>
        /// Per-channel writers mirror the getters: one channel chosen by ChannelID, in normalized
        /// or dB units.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetChannelVolumeLevel(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] STMIX_CHANNEL ChannelID, 
                        [InAttribute()] float normLevel);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetChannelVolumeLevelDB(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] STMIX_CHANNEL ChannelID, 
                        [InAttribute()] float levelDB);
        
        /// <summary>
        /// The mask setters take a single float alongside the mask, not one value per channel.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetChannelVolumeLevels(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] uint channelMask, 
                        [InAttribute()] float normLevel);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetChannelVolumeLevelsDB(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] uint channelMask, 
                        [InAttribute()] float levelDB);
        
        /// <summary>
        /// Master volume has the same normalized and dB pairing, with no channel argument.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetMasterVolumeLevel(
                        [InAttribute()] int hDevice, 
                        out float pNormLevel);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetMasterVolumeLevelDB(
                        [InAttribute()] int hDevice, 
                        out float pLevelDB);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetMasterVolumeLevel(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] float normLevel);
        
        /// <summary>
        /// Last member of IMixerCtrl2; any new member can only be appended after it without
        /// shifting existing vtable slots.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetMasterVolumeLevelDB(
                        [InAttribute()] int hDevice, 
                        [InAttribute()] float levelDB);
    }
    
    ///<summary>
    ///INoiseReducerCtrl Interface
    ///</summary>
    [GuidAttribute("C1B1FFDD-0206-490D-BD29-D82759040D6B")]
    [ComImport()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INoiseReducerCtrl {
        
        /// <summary>
        /// These parameters carry no InAttribute, but by-value ints and floats are marshalled
        /// in-only by default, so they behave like the in-marked ones above.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetBypass(
                        int hDevice, 
                        int bBypass);
        
        /// <summary>
        /// pbBypass is ref rather than out, so the caller must initialise it before the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetBypass(
                        int hDevice, 
                        ref int pbBypass);
        
        /// <summary>
        /// The wet/dry mix is a float percentage; GetWetDryMixPercent reads it back through a ref
        /// float, so that variable must also be initialised first.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetWetDryMixPercent(
                        int hDevice, 
                        float fPercent);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetWetDryMixPercent(
                        int hDevice, 
                        ref float pfPercent);
    }
    
    ///<summary>
    ///IPortConfig Interface
    ///</summary>
    [GuidAttribute("F323D608-FB63-4C42-931B-764685D84837")]
    [ComImport()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPortConfig {
        
        /// <summary>
        /// IPortConfig members return PortConfigStatus: the native method still returns an HRESULT,
        /// and the runtime takes the status from its final out-retval parameter, throwing instead
        /// when the HRESULT fails. Each call names the codec by hCODEC and usually a port by
        /// PortNID, and ends with a Flags word.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus SetPortDeviceType(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        [InAttribute()] DeviceType NewType, 
                        [InAttribute()] uint Flags);
        
        /// <summary>
        /// DeviceType comes back through out; SetPortDeviceType writes the same type for a port.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus GetPortDeviceType(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        out DeviceType Type, 
                        [InAttribute()] uint Flags);
        
        /// <summary>
        /// JackDescription arrives through out as an HDAJackDescription, with MaxJacks sent as a
        /// plain uint.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus GetJackDescription(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        out HDAJackDescription JackDescription, 
                        [InAttribute()] uint MaxJacks, 
                        [InAttribute()] uint Flags);
        
        /// <summary>
        /// Sequence numbers are single bytes, so the getter and SetPortSequenceNumber both hold
        /// values from 0 to 255.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus GetPortSequenceNumber(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        out byte SeqNum, 
                        [InAttribute()] uint Flags);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus SetPortSequenceNumber(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        [InAttribute()] byte SeqNum, 
                        [InAttribute()] uint Flags);
        
        /// <summary>
        /// The capability mask comes back as a raw uint, whereas TestPortCapabilityMask checks a
        /// candidate DeviceType and answers only through its returned status.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus GetPortCapabilityMask(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        out uint Mask, 
                        [InAttribute()] uint Flags);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus TestPortCapabilityMask(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        [InAttribute()] DeviceType NewType, 
                        [InAttribute()] uint Flags);
        
        /// <summary>
        /// PortList is the caller's array of at least MaxPorts entries. Read PortsFound to see how
        /// many ports the native side reported.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus EnumeratePorts(
                        [InAttribute()] int hCODEC, 
                        [OutAttribute()] [MarshalAs(UnmanagedType.LPArray)] uint[] PortList, 
                        [InAttribute()] uint MaxPorts, 
                        out uint PortsFound, 
                        [InAttribute()] uint Flags);
        
        /// <summary>
        /// Query calls with no out parameter report their answer only through the returned
        /// PortConfigStatus.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus QueryJackPresence(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        [InAttribute()] uint Flags);
        
        /// <summary>
        /// Impedance arrives as a uint through out, next to the returned status.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus QueryJackImpedance(
                        [InAttribute()] int hCODEC, 
                        uint PortNID, 
                        out uint Impedance, 
                        [InAttribute()] uint Flags);
        
        /// <summary>
        /// Presence-detect and impedance-sense support are asked per port and answered by the
        /// status alone.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus QueryPortSupportPresenceDetect(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        [InAttribute()] uint Flags);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PortConfigStatus QueryPortSupportImpedanceSense(
                        [InAttribute()] int hCODEC, 
                        [InAttribute()] uint PortNID, 
                        [InAttribute()] uint Flags);
        
        /// <summary>
        /// The only IPortConfig member returning void: its status comes back through the ref Status
        /// parameter, so the caller must initialise that variable. PortNIDList and SeqNumList are
        /// by-ref, marshalled as pointers to the caller's variables, and passed along with
        /// PortsCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetAllPortSequenceNumbers(
                        int hCODEC, 
                        uint PortsCount, 
                        uint Flags, 
                        ref uint PortNIDList, 
                        ref byte SeqNumList, 
                        ref PortConfigStatus Status);
    }

    ///<summary>
    ///ISkpiEffectProxy Interface
    ///</summary>
    [GuidAttribute("BBFCA713-24BA-42F5-9A86-132D29D20E5D")]
    [ComImport()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISkpiEffectProxy {
        
        /// <summary>
        /// The effect proxy methods take no device handle; the only identifiers they receive are
        /// the three passed to Init. pCtrls is out here but ref in SetControls, so a read needs no
        /// initial value while a write sends the caller's filled value in.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetControls(
                        out VelsaRio.TORLERIA_SKPICTRLS pCtrls);
        
        /// <summary>
        /// idEffect and idEffectMgr are 16-bit unsigned values and interfaceno is 32-bit, matching
        /// the native parameter widths.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Init(
                        ushort idEffect, 
                        ushort idEffectMgr, 
                        uint interfaceno);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetControls(
                        ref VelsaRio.TORLERIA_SKPICTRLS pCtrls);
        
        /// <summary>
        /// LoadPreset and SavePreset share one signature: the preset is given as a ref ushort,
        /// which marshals as a pointer to the caller's variable, plus a Flags word.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LoadPreset(
                        ref ushort pszPreset, 
                        uint Flags);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SavePreset(
                        ref ushort pszPreset, 
                        uint Flags);
        
        /// <summary>
        /// GetStatus and GetDescription fill values through ref, so C# requires the caller to
        /// assign them before the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetStatus(
                        ref VelsaRio.TORLERIA_SKPISTATUS pStatus);
        
        /// <summary>
        /// Last member of ISkpiEffectProxy; as with the other interfaces, it fixes the end of the
        /// vtable, so new members go after it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetDescription(
                        ref VelsaRio.TORLERIA_SKPIEFFECTDESC pDescription);
    }
}
