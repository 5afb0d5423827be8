/*
 * Headphone modes numbered 0 to 2: Reference, Room2 and Room3.
 */
namespace VelsaRio
{

    public enum FentetiaHPMode
    {
        FentetiaHP_Reference,
        FentetiaHP_Room2,
        FentetiaHP_Room3
    }
}
