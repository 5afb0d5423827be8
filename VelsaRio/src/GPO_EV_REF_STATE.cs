/*
 * GPO states numbered 0 to 2, then 4 and 5; value 3 is unassigned.
 */
namespace VelsaRio
{
    public enum GPO_EV_REF_STATE
    {
        GPO_STATE_HiZ,
        GPO_STATE_50,
        GPO_STATE_GROUND,
        GPO_STATE_80 = 4,
        GPO_STATE_100
    }
}
