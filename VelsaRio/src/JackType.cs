/*
 * Jack types run from 3 for JackType_1_8 through 21 for JackType_Spdif_Out in order, so Mic_In,
 * for example, is 14. Unknown is 0, Unsupported is 1, and 2 is unused.
 */
namespace VelsaRio
{

    public enum JackType
    {
        JackType_1_8 = 3,
        JackType_Analog_In,
        JackType_Analog_Out,
        JackType_Analog_ToneGen_Out,
        JackType_Digital_In,
        JackType_Digital_Out,
        JackType_InternalSpeaker,
        JackType_LineLevel_In,
        JackType_LineLevel_Out,
        JackType_LineLevelSpdif_In,
        JackType_LineLevelSpdif_Out,
        JackType_Mic_In,
        JackType_Mix_Monitor,
        JackType_Mix_Out,
        JackType_Multichannel_In,
        JackType_Multichannel_Out,
        JackType_Other,
        JackType_Spdif_In,
        JackType_Spdif_Out,
        JackType_Unknown = 0,
        JackType_Unsupported
    }
}
