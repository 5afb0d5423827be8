/*
 * Five enum-typed jack properties laid out sequentially with 4-byte packing for native interop.
 */
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct HDAJackDescription
    {
        public JackColor Color;
        public JackConnector ConnType;
        public JackPosition Position;
        public JackLocation Location;
        public JackType Type;
    }
}
