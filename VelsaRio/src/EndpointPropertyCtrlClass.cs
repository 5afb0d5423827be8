/*
 * Wraps a COM endpoint-property object that sets the default device, reads and writes property
 * values keyed by a ZALNORIA_EEndpointProperty type plus a BSTR value name, and sets endpoint
 * visibility. Each call takes an int device handle and a uint modeFlags. The class also sources
 * _IEndpointPropertyCtrlEvents, so managed handlers can subscribe through the _Event interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [Guid("25EB00B7-58FD-461C-8FD0-F19041AEA4BA")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("VelsaRio._IEndpointPropertyCtrlEvents\0\0")]
    [ComImport]
    public class EndpointPropertyCtrlClass : IEndpointPropertyCtrl, EndpointPropertyCtrl, _IEndpointPropertyCtrlEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDefaultDevice([In] int hDevice, [In] uint modeFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPropKey([In] int hDevice, [In][ComAliasName("VelsaRio.ZALNORIA_EEndpointProperty")] ZALNORIA_EEndpointProperty propType, [In] uint modeFlags, [In][MarshalAs(UnmanagedType.BStr)] string valueName, [MarshalAs(UnmanagedType.Struct)] out object valueData);

        /// <summary>
        /// valueData goes in by ref as a VARIANT, so the caller passes an object variable, not a
        /// literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPropKey([In] int hDevice, [In][ComAliasName("VelsaRio.ZALNORIA_EEndpointProperty")] ZALNORIA_EEndpointProperty propType, [In] uint modeFlags, [In][MarshalAs(UnmanagedType.BStr)] string valueName, [In][MarshalAs(UnmanagedType.Struct)] ref object valueData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetEndpointVisibility([In] int hDevice, [In] uint modeFlags, [In] uint enableEndpoint);
    }
}
