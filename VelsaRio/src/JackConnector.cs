/*
 * Named connectors take 3 to 12 in order; Unknown is 0 and Unsupported follows it as 1, leaving 2
 * unused.
 */
namespace VelsaRio
{

    public enum JackConnector
    {
        JackConnector_6x8KT = 3,
        JackConnector_8x10KT,
        JackConnector_Combo,
        JackConnector_DIN,
        JackConnector_Phone_1_4,
        JackConnector_RJ11,
        JackConnector_Stereo_1_4,
        JackConnector_Stereo_1_8,
        JackConnector_Stereo_3_32,
        JackConnector_Stereo_1_8b,
        JackConnector_Unknown = 0,
        JackConnector_Unsupported
    }
}
