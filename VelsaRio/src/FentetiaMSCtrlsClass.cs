/*
 * Wraps a COM object that configures a device's Fentetia processing through Set/Get pairs keyed by
 * an int device handle. The settings are speaker configuration, headphone mode and LFE cutoff, the
 * VS enable and mode, the PLIIx mode, dimension, panorama, center width and HPF cutoff, the MS
 * enable, and the stereo-mix gain in dB. Enum-typed settings use the Fentetia enums and cross as
 * ints. Enables are ints, and cutoffs are whole numbers of Hz. Events from _IFentetiaMSCtrlsEvents
 * can be subscribed through the _Event interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("9EA40686-15A7-4781-A694-6A279B593581")]
    [ComSourceInterfaces("VelsaRio._IFentetiaMSCtrlsEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FentetiaMSCtrlsClass : IFentetiaMSCtrls, FentetiaMSCtrls, _IFentetiaMSCtrlsEvents_Event
    {
        /// <summary>
        /// FentetiaSpeakerConfig crosses as its ordinal, so FentetiaSC_Headphones is sent as 0 and
        /// FentetiaSC_L_C_R_Ls_Rs_Cs as 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FentetiaSetSpeakerConfiguration([In] int hDevice, [In] FentetiaSpeakerConfig Config);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FentetiaGetSpeakerConfiguration([In] int hDevice, out FentetiaSpeakerConfig Config);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DHPSetHeadphoneMode([In] int hDevice, [In] FentetiaHPMode HPMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DHPGetHeadphoneMode([In] int hDevice, out FentetiaHPMode HPMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DHPSetLFECutoff([In] int hDevice, [In] int CutoffFreqHZ);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DHPGetLFECutoff([In] int hDevice, out int CutoffFreqHZ);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DVSSetVSEnable([In] int hDevice, [In] int VSEnabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DVSGetVSEnable([In] int hDevice, out int VSEnabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DVSGetVSMode([In] int hDevice, out FentetiaVSMode Mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DVSSetVSMode([In] int hDevice, [In] FentetiaVSMode Mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxGetPLIIxMode([In] int hDevice, out FentetiaPLIIxMode PLIIxMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxSetPLIIxMode([In] int hDevice, [In] FentetiaPLIIxMode PLIIxMode);

        /// <summary>
        /// Dimension steps run from FentetiaPLIIx_DimensionNeg3 at 0 through Neutral at 3 to Plus3
        /// at 6. PLIIX_DIMENSIONS, at 7, is also a member of the enum, so the parameter type admits
        /// it too.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxSetDimension([In] int hDevice, [In] FentetiaPLIIxDimension Dimension);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxGetDimension([In] int hDevice, out FentetiaPLIIxDimension Dimension);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxSetPanoramaEnable([In] int hDevice, [In] int PanoramaEnabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxGetPanoramaEnable([In] int hDevice, out int PanoramaEnabled);

        /// <summary>
        /// Center width crosses as its ordinal from 0 to 7, with FentetiaPLIIx_Width0 as 0 and
        /// FentetiaPLIIx_Width90 as 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxSetCenterWidth([In] int hDevice, [In] FentetiaPLIIxCenterWidth Width);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxGetCenterWidth([In] int hDevice, out FentetiaPLIIxCenterWidth Width);

        /// <summary>
        /// As with DHPSetLFECutoff, the cutoff is a whole number of Hz, so fractional frequencies
        /// cannot be expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxSetHPFCutoff([In] int hDevice, [In] int CutoffFreqHZ);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DPLIIxGetHPFCutoff([In] int hDevice, out int CutoffFreqHZ);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DMSSetEnable([In] int hDevice, [In] int Enable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DMSGetEnable([In] int hDevice, out int Enable);

        /// <summary>
        /// The stereo-mix getter takes the gain by ref, so the float must be assigned before the
        /// call; the setter passes dbGain by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StereoMixGetGain(int hDevice, ref float pdbGain);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StereoMixSetGain(int hDevice, float dbGain);
    }
}
