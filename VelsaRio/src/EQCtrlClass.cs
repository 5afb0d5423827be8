/*
 * Gives managed code a COM equalizer object: creating the class instantiates the coclass
 * registered under its GUID, and each extern method forwards to that object, with a failing
 * HRESULT surfacing as an exception. Most calls take an int device handle plus a uint band index
 * and read or write one band setting: center frequency, gain in dB, filter type, channel mask,
 * group ID or bandwidth. GetNumberOfBands reports how many bands the device has. Presets are
 * loaded or saved either by device handle or by stream ID with nRegRoot and effect ID. They are
 * listed through GetPresetNameList, and the active one is read back with GetCurrentPreset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    /// <summary>
    /// ComImport with no class interface means the runtime supplies every method body and routes
    /// calls through the implemented interfaces rather than through code in this class.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9D5CD5EF-CC81-4202-9DDE-35D039BAC26F")]
    [ComImport]
    public class EQCtrlClass : IEQCtrl, EQCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNumberOfBands([In] int hDevice, out uint pNumOfBands);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBandCenterFrequency([In] int hDevice, [In] uint idxBand, out float pFreq);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBandCenterFrequency([In] int hDevice, [In] uint idxBand, [In] float Freq);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBandGain([In] int hDevice, [In] uint idxBand, out float pGainDb);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBandGain([In] int hDevice, [In] uint idxBand, [In] float GainDb);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadPreset([In] int hDevice, [In][MarshalAs(UnmanagedType.BStr)] string PresetName);

        /// <summary>
        /// Unlike LoadPreset, this addresses the preset by a BSTR stream ID rather than a device
        /// handle, and passes nRegRoot and nEffectId as plain ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadPresetName([In][MarshalAs(UnmanagedType.BStr)] string StreamId, [In][MarshalAs(UnmanagedType.BStr)] string PresetName, [In] int nRegRoot, [In] int nEffectId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SavePreset([In] int hDevice, [In][MarshalAs(UnmanagedType.BStr)] string PresetName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SavePresetName([In][MarshalAs(UnmanagedType.BStr)] string StreamId, [In][MarshalAs(UnmanagedType.BStr)] string PresetName, [In] int nRegRoot, [In] int nEffectId);

        /// <summary>
        /// Both lists arrive as VARIANT-marshaled objects, so the caller must cast each one to
        /// whatever concrete type the object puts in it; the plain and localized lists come from
        /// the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPresetNameList([In] int hDevice, [MarshalAs(UnmanagedType.Struct)] out object PresetNames, [MarshalAs(UnmanagedType.Struct)] out object PresetNamesLocalized);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFilterType([In] int hDevice, [In] uint idxBand, out uint pType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFilterType([In] int hDevice, [In] uint idxBand, [In] uint Type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetChannelMask([In] int hDevice, [In] uint idxBand, out uint pChannelMask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetChannelMask([In] int hDevice, [In] uint idxBand, [In] uint channelMask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBandGroupID([In] int hDevice, [In] uint idxBand, out uint pGroupID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBandGroupID([In] int hDevice, [In] uint idxBand, [In] uint GroupID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBandBandwidth([In] int hDevice, [In] uint idxBand, out float pBandwidth);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBandBandwidth([In] int hDevice, [In] uint idxBand, [In] float Bandwidth);

        /// <summary>
        /// PresetName is the caller's buffer while wLength is in/out, so the caller sets wLength
        /// to the buffer's capacity before the call; Modified is returned as a uint flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCurrentPreset([In] int hDevice, [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder PresetName, [In][Out] ref uint wLength, out uint Modified);
    }
}
