/*
 * Wraps a COM coclass so managed code can create the native HDMI control object with new and call
 * it through runtime COM interop. Each extern method forwards to that object. The calls cover
 * enable flags for HDMI and S/PDIF in Set/Get pairs, and reading or writing receiver capability
 * structures.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio {

    /// <summary>
    /// ComImport with this Guid makes construction go through COM activation of that class ID. The
    /// ComSourceInterfaces string is a null-separated list closed by a double terminator.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C682965C-63CC-4CE0-9312-A25E9A8344D9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("VelsaRio._IHdmiCtrlEvents\0\0")]
    public class HdmiCtrlClass : IHdmiCtrl, HdmiCtrl, _IHdmiCtrlEvents_Event {

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHdmiEnable([In] uint flag);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHdmiEnable(out uint flag);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSpdifEnable([In] uint flag);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSpdifEnable(out uint flag);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetReceiverCapabilities([In] int hDevice, out _HDMI_RECEIVER_CAPS DRC);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetReceiverCapabilities([In] int hDevice, [In] ref _HDMI_RECEIVER_CAPS DRC);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAudioCapablities(out _HDMI_RECEIVER_CAPS DRC, out uint attached, out uint manufacturer_id, out uint product_id);

    }
}
