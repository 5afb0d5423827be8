/*
 * Declares an IUnknown-based COM interface that covers the same per-channel gain, high-pass and
 * speaker-size settings as IBassMgrHDA. It addresses them by device handle plus a modeFlags value.
 * It adds the LFE crossover frequency, LFE presence and a bass boost in dB.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio {

    [ComImport]
    [Guid("9997261B-F206-404D-92C3-72891B2060C1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBassMgrHDA2 {

        /// <summary>
        /// Because this interface is IUnknown-based, vtable slots follow declaration order.
        /// Inserting or reordering members shifts every later call onto the wrong native function.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_LfeCrossoverFrequency([In] int hDevice, [In] uint modeFlags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_LfeCrossoverFrequency([In] int hDevice, [In] uint modeFlags, [In] int pVal);
        /// <summary>
        /// The channel accessors take hDevice, then modeFlags, then idxChan, and the setters put
        /// the new value last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        float get_PreBassmgtChannelGain([In] int hDevice, [In] uint modeFlags, int idxChan);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PreBassmgtChannelGain([In] int hDevice, [In] uint modeFlags, int idxChan, float fGainDb);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        float get_PreSubmixChannelGain([In] int hDevice, [In] uint modeFlags, int idxChan);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PreSubmixChannelGain([In] int hDevice, [In] uint modeFlags, int idxChan, float fGainDb);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        float get_SubmixReturnChannelGain([In] int hDevice, [In] uint modeFlags, int idxChan);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SubmixReturnChannelGain([In] int hDevice, [In] uint modeFlags, int idxChan, float fGainDb);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_ApplyHighpassToNonLFEChannel([In] int hDevice, [In] uint modeFlags, int idxChan);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ApplyHighpassToNonLFEChannel([In] int hDevice, [In] uint modeFlags, int idxChan, int bFilter);
        /// <summary>
        /// put_FullrangeSpeakerPairSize and get_FullRangeSpeakerSize lack SpecialName and are
        /// called by name like the rest. The getter's ref size argument must be initialized before
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void put_FullrangeSpeakerPairSize([In] int hDevice, [In] uint modeFlags, BASS_MGR_SPEAKER_PAIR ePair, BASS_MGR_SPEAKER_PAIR_SIZE eSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_LfePresent([In] int hDevice, [In] uint modeFlags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_LfePresent([In] int hDevice, [In] uint modeFlags, [In] int pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void get_FullRangeSpeakerSize([In] int hDevice, [In] uint modeFlags, BASS_MGR_SPEAKER_PAIR pePair, ref BASS_MGR_SPEAKER_PAIR_SIZE peSize);
        /// <summary>
        /// Bass boost is one float per device and mode, with no channel index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        float get_BassBoostDb([In] int hDevice, [In] uint modeFlags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_BassBoostDb([In] int hDevice, [In] uint modeFlags, [In] float pVal);
    }
}
