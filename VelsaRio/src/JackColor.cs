/*
 * Jack colors are fixed integer codes with Unknown at 0. Gray and Grey share 9211020, so they
 * compare equal and ToString may print either name.
 */
namespace VelsaRio
{

    public enum JackColor
    {
        JackColor_Unknown,
        JackColor_Black = 32768,
        JackColor_Blue = 255,
        JackColor_Brown = 9127187,
        JackColor_Gold = 12632256,
        JackColor_Gray = 9211020,
        JackColor_Green = 65280,
        JackColor_Grey = 9211020,
        JackColor_Orange = 33023,
        JackColor_Pink = 14525695,
        JackColor_Purple = 8388736,
        JackColor_Red = 16711680,
        JackColor_White = 16777215,
        JackColor_Yellow = 65535
    }
}
