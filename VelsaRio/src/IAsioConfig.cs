/*
 * Declares an IUnknown-based COM interface for choosing the device handles used as capture and
 * render endpoints, selected by the bDSDMode flag. It also queries each device's DSD and PCM
 * support and its capture and render clock sources.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio {

    [ComImport]
    [Guid("C70C319D-2E4E-4AE9-A96C-F8419470AEEB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAsioConfig {

        /// <summary>
        /// The Get calls take the mode flag first, while the Set calls take the device handle first
        /// and the mode flag second. Swapping them still compiles but passes the wrong values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCaptureEndpoint([In] int bDSDMode, out int pDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRenderEndpoint([In] int bDSDMode, out int pDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetRenderEndpoint([In] int hDevice, [In] int bDSDMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCaptureEndpoint([In] int hDevice, [In] int bDSDMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDsdCompatibility([In] int hDevice, out int bDsdCaptSupp, out int bDsdRendSupp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPcmCompatibility([In] int hDevice, out int bPcmCaptSupp, out int bPcmRendSupp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetClockSource([In] int hDevice, out _ZALNORIA_EClkSrc captClkSrc, out _ZALNORIA_EClkSrc rendClkSrc);
    }
}
