/*
 * Declares a vtable-bound COM interface that switches and reads two flag words and moves
 * _HDMI_RECEIVER_CAPS structures between managed code and the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace VelsaRio
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("EB7A02CC-809B-4291-AE9E-A6FC4D851E64")]
    public interface IHdmiCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetHdmiEnable([In] uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHdmiEnable([Out] out uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSpdifEnable([In] uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSpdifEnable([Out] out uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetReceiverCapabilities([In] int hDevice, [Out] out _HDMI_RECEIVER_CAPS DRC);

        /// <summary>
        /// The structure is passed by reference, so the caller must supply an initialized instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetReceiverCapabilities([In] int hDevice, [In] ref _HDMI_RECEIVER_CAPS DRC);

        /// <summary>
        /// Unlike GetReceiverCapabilities, this takes no device handle and returns the capability
        /// structure together with three further values through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAudioCapablities([Out] out _HDMI_RECEIVER_CAPS DRC, [Out] out uint attached, [Out] out uint manufacturer_id, [Out] out uint product_id);
    }
}
