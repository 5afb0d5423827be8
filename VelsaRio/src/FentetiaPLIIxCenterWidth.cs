/*
 * Eight center-width settings, numbered 0 for FentetiaPLIIx_Width0 through 7 for
 * FentetiaPLIIx_Width90.
 */
namespace VelsaRio
{
    
    public enum FentetiaPLIIxCenterWidth
    {
        FentetiaPLIIx_Width0,
        FentetiaPLIIx_Width20p8,
        FentetiaPLIIx_Width28,
        FentetiaPLIIx_Width36,
        FentetiaPLIIx_Width54,
        FentetiaPLIIx_Width62,
        FentetiaPLIIx_Width69p2,
        FentetiaPLIIx_Width90
    }
}
