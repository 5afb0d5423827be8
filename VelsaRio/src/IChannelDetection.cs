/*
 * Declares an IUnknown-based COM interface for per-device channel activity detection. It switches
 * detection and an RMS option on or off and reads back both switches. It also reports an activity
 * bitmask and the level of one chosen channel.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio {

    [ComImport]
    [Guid("C7A6129B-BA3B-413C-B4F1-9F47701388E6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IChannelDetection {

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChannelDetectSetEnable([In] int hDevice, [In] int Enable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChannelDetectGetEnable([In] int hDevice, out int Enable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChannelDetectSetRMSEnable([In] int hDevice, [In] int RMSEnable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChannelDetectGetRMSEnable([In] int hDevice, out int Enable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChannelDetectGetActivityMask([In] int hDevice, out uint Mask);
        /// <summary>
        /// The level comes back for a single ChannelID per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChannelDetectGetChannelLevel([In] int hDevice, [In] ChannelID Channel, out float ChannelLevel);
    }
}
