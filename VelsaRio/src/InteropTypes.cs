using System.Runtime.InteropServices;

namespace VelsaRio
{
    // Types that the interfaces pass and no file describes further: each keeps its name, and no
    // member is made up for it.

    public enum DeviceType
    {
    }

    public enum DigitalDataRate
    {
    }

    public enum ChannelID
    {
    }

    public enum SkpiRole
    {
    }

    public enum STMIX_CHANNEL
    {
    }

    public enum PortConfigStatus
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TORLERIA_SKPICTRLS
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TORLERIA_SKPISTATUS
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TORLERIA_SKPIEFFECTDESC
    {
    }
}
