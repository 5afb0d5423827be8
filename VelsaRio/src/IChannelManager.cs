/*
 * Declares a dual COM interface that reads and writes a source-to-destination map of ushort
 * entries.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio {

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("1B0FF263-1A4A-4D58-8EF6-FA809FDE29B9")]
    public interface IChannelManager {

        /// <summary>
        /// The map goes through a single ref ushort together with the wMaxMap count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void GetSourceDestMap([In][Out] ref ushort pwSourceDestMap, ushort wMaxMap);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SetSourceDestMap([In] ref ushort pwSourceDestMap, ushort wMaxMap);
    }
}
