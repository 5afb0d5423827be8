/*
 * Declares a dual COM interface with one member that passes a device handle to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace VelsaRio
{
    [Guid("002D5A6F-BEBB-4AF7-9966-E52D08F2FD02")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IKaraoke
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Init(int hDevice);
    }
}
