/*
 * Speaker layouts numbered in declaration order, 0 for Headphones through 6 for
 * FentetiaSC_L_C_R_Ls_Rs_Lb_Rb.
 */
namespace VelsaRio
{

    public enum FentetiaSpeakerConfig
    {
        FentetiaSC_Headphones,
        FentetiaSC_L_R,
        FentetiaSC_L_C_R,
        FentetiaSC_L_R_Ls_Rs,
        FentetiaSC_L_C_R_Ls_Rs,
        FentetiaSC_L_C_R_Ls_Rs_Cs,
        FentetiaSC_L_C_R_Ls_Rs_Lb_Rb
    }
}
