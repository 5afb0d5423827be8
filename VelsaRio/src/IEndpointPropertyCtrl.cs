/*
 * Declares a vtable-bound COM interface for per-device endpoint settings: a default device,
 * visibility, and named property values chosen by a ZALNORIA_EEndpointProperty value and mode
 * flags.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [ComImport]
    [Guid("B706FF6D-4EE0-450B-9276-53C7D50A491D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEndpointPropertyCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDefaultDevice([In]int hDevice, [In] uint modeFlags);

        /// <summary>
        /// The name goes to native code as a BSTR, and the value returns as a VARIANT that the
        /// runtime turns into a managed object, so callers must check or cast its runtime type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPropKey([In] int hDevice,
            [In] [ComAliasName("VelsaRio.ZALNORIA_EEndpointProperty")] ZALNORIA_EEndpointProperty propType,
            [In] uint modeFlags,
            [In] [MarshalAs(UnmanagedType.BStr)] string valueName,
            [MarshalAs(UnmanagedType.Struct)] out object valueData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPropKey([In] int hDevice,
            [In] [ComAliasName("VelsaRio.ZALNORIA_EEndpointProperty")] ZALNORIA_EEndpointProperty propType,
            [In] uint modeFlags,
            [In] [MarshalAs(UnmanagedType.BStr)] string valueName,
            [In] [MarshalAs(UnmanagedType.Struct)] ref object valueData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetEndpointVisibility([In] int hDevice, [In] uint modeFlags, [In] uint enableEndpoint);
    }
}
