/*
 * VS modes: FentetiaVSMode_Reference is 0 and FentetiaVSMode_Wide is 1.
 */
namespace VelsaRio
{

    public enum FentetiaVSMode
    {
        FentetiaVSMode_Reference,
        FentetiaVSMode_Wide
    }
}
