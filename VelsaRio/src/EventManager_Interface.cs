/*
 * Declares the COM contracts through which managed code drives a native event manager object.
 * Window handles are registered, unregistered and filtered by a mask, and flag words are set or
 * read for several settings, ports and pins. IEventManager2 extends IEventManager, repeats every
 * inherited member with new in the same order, and adds driver event registration. No member uses
 * PreserveSig, so a failing HRESULT reaches the caller as an exception instead of a return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    /// <summary>
    /// Because the interface derives from IUnknown only, member order is vtable order; moving,
    /// removing or inserting a member shifts every later slot and sends calls to the wrong native
    /// method.
    /// </summary>
    [ComImport]
    [Guid("B35FE0E2-E83C-4E84-BC63-7E3D3ACE2F0E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEventManager
    {
        /// <summary>
        /// The handle structure is passed by reference; ComAliasName only records the type library
        /// alias and does not change marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnRegisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void FilterEvents([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd, [In] uint filtermask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ForceSpeakerConfiguration(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void HdmiEnable(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SpdifEnable(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFentetiaHPsupport(uint flag);

        /// <summary>
        /// The getters take ref rather than out, so C# makes the caller initialize the variable
        /// before the call; its value afterwards is what the native side wrote.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFentetiaHPsupport(ref uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFentetiaSPKsupport(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFentetiaSPKsupport(ref uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFentetiaDLsupport(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFentetiaDLsupport(ref uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPortVerified(uint portid, uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPortVerified(uint portid, ref uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void MutePin(uint pinid, uint flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExecExpressions(uint exprset);
    }

    /// <summary>
    /// The inherited members are redeclared with new because the runtime builds a COM interface's
    /// vtable from its own declarations only; without them the two driver event members would take
    /// the first slots.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FDual)]
    [Guid("59D0C5C6-F3DF-40BB-A59C-4A01D5D4B8A2")]
    public interface IEventManager2 : IEventManager
    {
        /// <summary>
        /// With InterfaceIsIUnknown the runtime still calls by vtable slot, and the DispId values
        /// only label the members.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RegisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        new void UnRegisterWindow([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd);

        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void FilterEvents([In][ComAliasName("VelsaRio.wireHWND")] ref _RemotableHandle hWnd, [In] uint filtermask);

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ForceSpeakerConfiguration(uint flag);

        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void HdmiEnable(uint flag);

        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SpdifEnable(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        new void SetFentetiaHPsupport(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        new void GetFentetiaHPsupport(ref uint flag);

        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetFentetiaSPKsupport(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        new void GetFentetiaSPKsupport(ref uint flag);

        [DispId(0x6002000a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetFentetiaDLsupport(uint flag);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        new void GetFentetiaDLsupport(ref uint flag);

        [DispId(0x6002000c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetPortVerified(uint portid, uint flag);

        [DispId(0x6002000d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void GetPortVerified(uint portid, ref uint flag);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        new void MutePin(uint pinid, uint flag);

        [DispId(0x6002000f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ExecExpressions(uint exprset);

        /// <summary>
        /// These two follow all sixteen inherited members, so they take the last two slots;
        /// pEventHandle goes by reference, so the native side can update the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void RegisterDriverEvent(ref uint pEventHandle, uint Mode);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void UnregisterDriverEvent(ref uint pEventHandle);
    }
}
