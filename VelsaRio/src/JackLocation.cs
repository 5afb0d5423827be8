/*
 * Locations run from 3 for Bottom through 11 for Top; Unknown is 0 and Unsupported is 1.
 */
namespace VelsaRio
{

    public enum JackLocation
    {
        JackLocation_Bottom = 3,
        JackLocation_Fixed,
        JackLocation_Lid,
        JackLocation_PortsTop,
        JackLocation_Rear,
        JackLocation_Right,
        JackLocation_SeparateChassis,
        JackLocation_Side,
        JackLocation_Top,
        JackLocation_Unknown = 0,
        JackLocation_Unsupported
    }
}
