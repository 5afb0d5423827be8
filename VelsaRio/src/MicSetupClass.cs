/*
 * Wraps a COM microphone-setup object. SetPrimaryDeviceId and SetInstanceId take int ids, and
 * three enable/level pairs switch and set the DSP XEnhance, BoardVol and FwdGain stages.
 * changeXLIVEMode sets XLIVE mode on or off. DispIds 1 to 9 also allow late binding.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("507C4C34-51B7-4DDC-97F0-500DF8B0E648")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class MicSetupClass : IMicSetup, MicSetup
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void SetPrimaryDeviceId(int deviceid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SetInstanceId(int Id);

        /// <summary>
        /// flag and level are plain ints, and nothing here checks their range before they are
        /// passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void enableDSPXEnhance(int flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void setDSPXEnhanceLevel(int level);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void enableDSPBoardVol(int flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void setDSPBoardVolLevel(int level);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void enableDSPFwdGain(int flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void setDSPFwdGainLevel(int level);

        /// <summary>
        /// U1 sends the bool as one byte, 1 or 0, instead of the default four-byte Win32 BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void changeXLIVEMode([MarshalAs(UnmanagedType.U1)] bool xliveRun);
    }
}
