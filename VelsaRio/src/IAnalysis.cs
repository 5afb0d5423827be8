/*
 * Declares an IUnknown-based COM interface that takes a device handle in Connect, Disconnect and
 * an FFT request over a frequency range split into bands.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio {

    [ComImport]
    [Guid("9EA75075-57E3-4DCE-AACC-B87637142867")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAnalysis {

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In] int hDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect([In] int hDevice);
        /// <summary>
        /// The FFT arrives as an object marshaled from a VARIANT, so the caller must cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFFT([In] int hDevice, [In] float fLoFreqHz, [In] float fHiFreqHz, [In] uint numBand, [MarshalAs(UnmanagedType.Struct)] out object theFFT);
    }
}
