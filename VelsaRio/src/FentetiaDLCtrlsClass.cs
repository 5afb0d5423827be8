/*
 * Wraps a COM object for a device's DDL settings: mode as a FentetiaDLMode, enable, analog and
 * digital mute, digital PCM, analog and surround downmix, swapped surrounds, and the forced
 * constant-stream requirement. The class also implements IEffectConstantStream. Each setting is a
 * Set/Get pair keyed by an int device handle, with int flags for the on/off settings. Events from
 * _IFentetiaDLCtrlsEvents can be subscribed through the _Event interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("67F70C04-8D9A-4907-98A4-9A9220C61777")]
    [ComSourceInterfaces("VelsaRio._IFentetiaDLCtrlsEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FentetiaDLCtrlsClass : IFentetiaDLCtrls, FentetiaDLCtrls, _IFentetiaDLCtrlsEvents_Event, IEffectConstantStream
    {
        /// <summary>
        /// Enum arguments cross as their underlying int, so FentetiaDLMode_PCM is sent as 0 and
        /// FentetiaDLMode_AC3 as 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLSetDDLMode([In] int hDevice, [In] FentetiaDLMode Mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLGetDDLMode([In] int hDevice, out FentetiaDLMode Mode);

        /// <summary>
        /// Enable is an int rather than a bool, so it crosses as a four-byte value; which non-zero
        /// values the object accepts is decided by the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLSetEnable([In] int hDevice, [In] int Enable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLGetEnable([In] int hDevice, out int Enable);

        /// <summary>
        /// From here the getters use ref instead of out, so the caller must initialize the int
        /// before calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLGetAnalogMute(int hDevice, ref int bAnalogMute);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLSetAnalogMute(int hDevice, int bAnalogMute);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLGetDigitalMute(int hDevice, ref int bDigitalMute);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLSetDigitalMute(int hDevice, int bDigitalMute);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLGetDigitalPcmDownmix(int hDevice, ref int bDigitalPcmDownmix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLSetDigitalPcmDownmix(int hDevice, int bDigitalPcmDownmix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLGetAnalogDownmix(int hDevice, ref int bAnalogDownmix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLSetAnalogDownmix(int hDevice, int bAnalogDownmix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLGetSurroundDownmix(int hDevice, ref int bSurroundDownmix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLSetSurroundDownmix(int hDevice, int bSurroundDownmix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLGetSwapSurrounds(int hDevice, ref int bSwapSurrounds);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DDLSetSwapSurrounds(int hDevice, int bSwapSurrounds);

        /// <summary>
        /// eMode is one of -1, 0 or 1 as ForcedConstantStreamRequiredMode defines them, and
        /// GetForcedConstantStreamRequirement reads it back the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetForcedConstantStreamRequirement([In] int hDevice, [In] ForcedConstantStreamRequiredMode eMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetForcedConstantStreamRequirement([In] int hDevice, out ForcedConstantStreamRequiredMode eMode);
    }
}
