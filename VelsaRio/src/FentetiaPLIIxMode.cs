/*
 * PLIIx modes: Disabled is 0, Music is 1 and Movie is 2.
 */
namespace VelsaRio
{

    public enum FentetiaPLIIxMode
    {
        FentetiaPLIIxMode_Disabled,
        FentetiaPLIIxMode_Music,
        FentetiaPLIIxMode_Movie
    }
}
