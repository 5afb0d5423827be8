/*
 * Three-state requirement: -1 is not required, 0 is no force, and 1 is required.
 */
namespace VelsaRio
{

    public enum ForcedConstantStreamRequiredMode
    {
        FentetiaDL_ForceConstantStreamNotRequired = -1,
        FentetiaDL_NoForceConstantStreamRequired = 0,
        FentetiaDL_ForceConstantStreamRequired = 1
    }
}
