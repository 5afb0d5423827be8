/*
 * GPO output types: OPEN_DRAIN is 0 and CMOS is 1.
 */
namespace VelsaRio
{
    
    public enum GPO_AMP_TYPE
    {
        GPO_AMP_TYPE_OPEN_DRAIN,
        GPO_AMP_TYPE_CMOS
    }
}
