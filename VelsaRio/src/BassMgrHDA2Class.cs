/*
 * Wraps a COM bass-management object that holds per-device settings. These cover LFE crossover and
 * presence, bass boost, per-channel gains at three points, per-channel high-pass switches, and
 * speaker-pair sizes. Each setting is addressed by a device handle plus a mode-flags value, and
 * per-channel settings also by a channel index. The class has no fields, so every read and write
 * goes directly to the native object through COM interop.
 */
namespace VelsaRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("14AD41B0-FE9A-4E25-8B0F-AF3742782882"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class BassMgrHDA2Class : IBassMgrHDA2, BassMgrHDA2
    {
        /// <summary>
        /// The get_/set_ pairs are marked as special names but take extra arguments, so C# callers
        /// invoke them as ordinary methods, passing the handle, the flags and, where present, the
        /// channel index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern int get_LfeCrossoverFrequency([In] int hDevice, [In] uint modeFlags);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_LfeCrossoverFrequency([In] int hDevice, [In] uint modeFlags, [In] int pVal);
        /// <summary>
        /// Gain getters return float, and setters take the float as the final argument, after the
        /// channel index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern float get_PreBassmgtChannelGain([In] int hDevice, [In] uint modeFlags, [In] int idxChan);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_PreBassmgtChannelGain([In] int hDevice, [In] uint modeFlags, [In] int idxChan, [In] float fGainDb);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern float get_PreSubmixChannelGain([In] int hDevice, [In] uint modeFlags, [In] int idxChan);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_PreSubmixChannelGain([In] int hDevice, [In] uint modeFlags, [In] int idxChan, [In] float fGainDb);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern float get_SubmixReturnChannelGain([In] int hDevice, [In] uint modeFlags, [In] int idxChan);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_SubmixReturnChannelGain([In] int hDevice, [In] uint modeFlags, [In] int idxChan, [In] float fGainDb);
        /// <summary>
        /// The high-pass switch is an int, not a bool, both when it is read and when it is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern int get_ApplyHighpassToNonLFEChannel([In] int hDevice, [In] uint modeFlags, [In] int idxChan);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ApplyHighpassToNonLFEChannel([In] int hDevice, [In] uint modeFlags, [In] int idxChan, [In] int bFilter);
        /// <summary>
        /// Setting a pair size is a plain method, not marked as an accessor, and its name spells
        /// Fullrange differently from the matching reader below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void put_FullrangeSpeakerPairSize([In] int hDevice, [In] uint modeFlags, [In] BASS_MGR_SPEAKER_PAIR ePair, [In] BASS_MGR_SPEAKER_PAIR_SIZE eSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern int get_LfePresent([In] int hDevice, [In] uint modeFlags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_LfePresent([In] int hDevice, [In] uint modeFlags, [In] int pVal);
        /// <summary>
        /// The size comes back through a ref argument rather than a return value, so the caller
        /// must pass an initialized variable, which the native call can overwrite.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void get_FullRangeSpeakerSize([In] int hDevice, [In] uint modeFlags, [In] BASS_MGR_SPEAKER_PAIR pePair, ref BASS_MGR_SPEAKER_PAIR_SIZE peSize);
        /// <summary>
        /// Bass boost is read and written as a float for each device handle and mode flags, with no
        /// channel index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern float get_BassBoostDb([In] int hDevice, [In] uint modeFlags);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_BassBoostDb([In] int hDevice, [In] uint modeFlags, [In] float pVal);
    }
}
