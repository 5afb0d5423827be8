/*
 * Exposes a COM object that reads and sets capture and render endpoints, and queries a device's
 * DSD and PCM support and its clock sources. Every call goes straight to the native object. The
 * object is also an event source, so handlers attached through the event interface are wired to
 * its connection point.
 */
namespace VelsaRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The source interface name is written as a null-separated list ending in a double null, which
    /// is the format this attribute requires.
    /// </summary>
    [ComSourceInterfaces("VelsaRio._IAsioConfigEvents\0\0"), Guid("7EBD6FAE-6353-4553-A095-073C4F69D839"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class AsioConfigClass : IAsioConfig, AsioConfig, _IAsioConfigEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetCaptureEndpoint([In] int bDSDMode, [Out] out int pDevice);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetRenderEndpoint([In] int bDSDMode, [Out] out int pDevice);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetRenderEndpoint([In] int hDevice, [In] int bDSDMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCaptureEndpoint([In] int hDevice, [In] int bDSDMode);
        /// <summary>
        /// Both support results arrive as int rather than bool, so test them against zero instead
        /// of a specific value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDsdCompatibility([In] int hDevice, [Out] out int bDsdCaptSupp, [Out] out int bDsdRendSupp);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetPcmCompatibility([In] int hDevice, [Out] out int bPcmCaptSupp, [Out] out int bPcmRendSupp);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetClockSource([In] int hDevice, [Out] out _ZALNORIA_EClkSrc captClkSrc, [Out] out _ZALNORIA_EClkSrc rendClkSrc);
    }
}
