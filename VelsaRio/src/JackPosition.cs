/*
 * Positions 1st to 3rd are 1 to 3, Secondary is 4 and Unknown is 0.
 */
namespace VelsaRio
{

    public enum JackPosition
    {
        JackPosition_1st = 1,
        JackPosition_2nd,
        JackPosition_3rd,
        JackPosition_Secondary,
        JackPosition_Unknown = 0
    }
}
