/*
 * Wraps a COM event-manager object. Three calls register, unregister and filter events for a
 * window passed as a _RemotableHandle. The rest pass uint flags: ForceSpeakerConfiguration,
 * HdmiEnable and SpdifEnable each take one flag, Set/Get pairs handle the Fentetia HP, SPK and DL
 * support flags and a per-port verified flag, MutePin targets one pin id, and ExecExpressions
 * takes an expression set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [Guid("1635AF0A-4782-42B5-9B92-73C00D4FD2C5")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class EventManagerClass : IEventManager, EventManager
    {
        /// <summary>
        /// The window is wrapped in a _RemotableHandle struct passed by ref, so the caller needs a
        /// variable of that type for each of the three window calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnRegisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FilterEvents([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd, [In] uint filtermask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ForceSpeakerConfiguration(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HdmiEnable(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SpdifEnable(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFentetiaHPsupport(uint flag);

        /// <summary>
        /// The getters take flag by ref, not out, so C# requires it to be assigned before the call,
        /// and its incoming value is also marshaled to the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFentetiaHPsupport(ref uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFentetiaSPKsupport(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFentetiaSPKsupport(ref uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFentetiaDLsupport(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFentetiaDLsupport(ref uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPortVerified(uint portid, uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPortVerified(uint portid, ref uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MutePin(uint pinid, uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExecExpressions(uint exprset);
    }
}
