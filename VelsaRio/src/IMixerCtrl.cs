/*
 * Declares a vtable-bound COM interface for capture mixing on a device handle: a recording port,
 * per-channel float gain, mute, microphone boost and input source, plus mute for a render and
 * capture pair.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace VelsaRio
{
    [ComImport]
    [Guid("6FC2FE68-C0F5-4DCF-BFD9-9FAA81FEA173")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMixerCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetRecordingDevice([In] int hDevice, [In] uint PortNID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRecordingDevice([In] int hDevice, out uint PortNID);

        /// <summary>
        /// Gain is read and written per STMIX_CHANNEL value, so each channel is set by its own
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGain([In] int hDevice, [In] STMIX_CHANNEL ChannelID, out float pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetGain([In] int hDevice, [In] STMIX_CHANNEL ChannelID, [In] float Val);

        /// <summary>
        /// Mute and boost are passed as 32-bit int values, and the getters use out parameters that
        /// need no initial value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMute([In] int hDevice, out int pMute);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMute([In] int hDevice, [In] int bMute);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInputSource([In] int hDevice);

        /// <summary>
        /// GetInputSource takes no handle and returns one, while SetInputSource takes only the
        /// handle to select.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInputSource(out int pDevice);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMicrophoneBoost([In] int hDevice, out int pBoost);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMicrophoneBoost([In] int hDevice, [In] int bBoost);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMixerMute([In] int renderHandle, [In] int captureHandle, [In] int mute);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMixerMute([In] int renderHandle, [In] int captureHandle, out int isMuted);
    }
}
