/*
 * Wraps a COM class created from its CLSID. Each extern method forwards through COM interop to the
 * native object, and devices are identified by an int handle.
 */
namespace VelsaRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("235AA2BE-F9D0-41F8-899D-23F7B80D6C38"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AnalysisClass : IAnalysis, Analysis
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Connect([In] int hDevice);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Disconnect([In] int hDevice);
        /// <summary>
        /// The FFT result comes back as a VARIANT unboxed into object, so callers must cast it to
        /// whatever type the server puts there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetFFT([In] int hDevice, [In] float fLoFreqHz, [In] float fHiFreqHz, [In] uint numBand, [Out, MarshalAs(UnmanagedType.Struct)] out object theFFT);
    }
}
