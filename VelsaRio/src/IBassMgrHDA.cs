/*
 * Declares a dual COM interface for bass management without a device handle. It covers per-channel
 * gain before the submix and on its return, a per-channel high-pass switch for non-LFE channels,
 * and full-range speaker pair sizes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio {

    /// <summary>
    /// The FDual and FDispatchable flags mark a dual, OLE-automation interface, so vtable order and
    /// DispIds both have to stay as declared.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("092D3AD3-1B1F-412F-8B4E-1B0D1638E5CA")]
    public interface IBassMgrHDA {

        /// <summary>
        /// Each get_/set_ pair shares one DispId, as a COM property get and put do. SpecialName
        /// keeps them plain methods, so C# callers invoke get_ and set_ directly with the channel
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        float get_PreSubmixChannelGain(int idxChan);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        void set_PreSubmixChannelGain(int idxChan, float fGainDb);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(5)]
        float get_SubmixReturnChannelGain(int idxChan);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(5)]
        void set_SubmixReturnChannelGain(int idxChan, float fGainDb);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(6)]
        int get_ApplyHighpassToNonLFEChannel(int idxChan);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(6)]
        void set_ApplyHighpassToNonLFEChannel(int idxChan, int bFilter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void SetFullrangeSpeakerPairSize(BASS_MGR_SPEAKER_PAIR ePair, BASS_MGR_SPEAKER_PAIR_SIZE eSize);
        /// <summary>
        /// peSize is ref rather than out, so the caller must initialize it before the call even
        /// though the native side fills it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void GetFullRangeSpeakerSize(BASS_MGR_SPEAKER_PAIR pePair, ref BASS_MGR_SPEAKER_PAIR_SIZE peSize);
    }
}
