using System;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    /// <summary>
    /// COM coclass wrapper for microphone processing; each setting pairs an int enable flag with an
    /// int level.
    /// </summary>
    [TypeLibType(2)]
    [Guid("507C4C34-51B7-4DDC-97F0-500DF8B0E648")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class MicSetupClass : IMicSetup, MicSetup
    {
        [DispId(1)]
        public virtual extern void SetPrimaryDeviceId(int deviceid);

        [DispId(2)]
        public virtual extern void SetInstanceId(int Id);

        [DispId(3)]
        public virtual extern void enableDSPXEnhance(int flag);

        [DispId(4)]
        public virtual extern void setDSPXEnhanceLevel(int level);

        [DispId(5)]
        public virtual extern void enableDSPBoardVol(int flag);

        [DispId(6)]
        public virtual extern void setDSPBoardVolLevel(int level);

        [DispId(7)]
        public virtual extern void enableDSPFwdGain(int flag);

        [DispId(8)]
        public virtual extern void setDSPFwdGainLevel(int level);

        /// <summary>
        /// The bool crosses as a single byte because of UnmanagedType.U1.
        /// </summary>
        [DispId(9)]
        public virtual extern void changeXLIVEMode([MarshalAs(UnmanagedType.U1)] bool xliveRun);
    }
}
