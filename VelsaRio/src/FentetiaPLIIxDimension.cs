/*
 * Seven dimension steps numbered 0 to 6 with Neutral at 3; PLIIX_DIMENSIONS is 7, their count.
 */
namespace VelsaRio
{
    public enum FentetiaPLIIxDimension
    {
        FentetiaPLIIx_DimensionNeg3,
        FentetiaPLIIx_DimensionNeg2,
        FentetiaPLIIx_DimensionNeg1,
        FentetiaPLIIx_DimensionNeutral,
        FentetiaPLIIx_DimensionPlus1,
        FentetiaPLIIx_DimensionPlus2,
        FentetiaPLIIx_DimensionPlus3,
        PLIIX_DIMENSIONS
    }
}
