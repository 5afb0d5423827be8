/*
 * Declares a vtable-bound COM interface that sets or reads a ForcedConstantStreamRequiredMode for
 * a device handle; the getter's out parameter needs no initial value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [ComImport]
    [Guid("AF583469-30C7-4D2E-8687-D37BA2CBD89B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEffectConstantStream
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetForcedConstantStreamRequirement([In] int hDevice, [In] ForcedConstantStreamRequiredMode eMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetForcedConstantStreamRequirement([In] int hDevice, out ForcedConstantStreamRequiredMode eMode);
    }
}
