/*
 * DDL output modes: FentetiaDLMode_PCM is 0 and FentetiaDLMode_AC3 is 1.
 */
namespace VelsaRio
{
    
    public enum FentetiaDLMode
    {
        FentetiaDLMode_PCM,
        FentetiaDLMode_AC3
    }
}
