/*
 * Declares five COM dual interfaces that native objects implement, each matched to its native
 * interface by the fixed Guid. As FDual and FDispatchable they can be called through the vtable or
 * through IDispatch by DispId. Because they derive from IDispatch, IUnknown and IDispatch take the
 * first vtable slots, and member declaration order then sets each later slot. Reordering members
 * therefore breaks vtable calls even when the DispIds stay the same. Each member returns void, so
 * a failing HRESULT surfaces as a managed exception rather than a return value.
 */
using System.Runtime.InteropServices;

namespace VelsaRio
{
    // The dual interfaces that the oscillator, jack, microphone, speaker-node and test-node
    // coclasses implement, with the members and DispIds that those coclasses declare.

    [ComImport]
    [Guid("37CC1245-68DB-45B4-8CD8-30F957346E96")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IOsc
    {
        /// <summary>
        /// ComAliasName marks the int as the type library's bool alias. The flag is passed by
        /// reference into the native set call.
        /// </summary>
        [DispId(1)]
        void set2ch48kOscPriority([In][ComAliasName("VelsaRio.bool")] ref int pFlag);

        /// <summary>
        /// Gives back the same flag the set call takes, as an int rather than a managed bool.
        /// </summary>
        [DispId(2)]
        void get2ch48kOscPriority([ComAliasName("VelsaRio.bool")] out int pFlag);

        [DispId(3)]
        void set2ch44_1kOscPriority([In][ComAliasName("VelsaRio.bool")] ref int pFlag);

        [DispId(4)]
        void get2ch44_1kOscPriority([ComAliasName("VelsaRio.bool")] out int pFlag);
    }

    [ComImport]
    [Guid("005412F1-6B80-43DB-82CB-8BB53A81836B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IJackAssoc
    {
        /// <summary>
        /// The caller allocates and sizes pJackIds, and nothing here passes its length, so the
        /// array must be large enough for what the native side fills. pdwMask is read and written
        /// back.
        /// </summary>
        [DispId(1)]
        void EnumerateJacksEx([Out] uint[] pJackIds, ref ulong pdwMask);

        /// <summary>
        /// UnmanagedType.Struct marshals the out object as a VARIANT, which the runtime turns into
        /// a managed object.
        /// </summary>
        [DispId(2)]
        void GetJackAssociation([MarshalAs(UnmanagedType.Struct)] out object pDesc, uint dwJackId);
    }

    [ComImport]
    [Guid("246BA794-9021-42C0-95B8-58A6CD87DCB4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMicSetup
    {
        /// <summary>
        /// The members after this one come in pairs, each an enable flag followed by its level.
        /// </summary>
        [DispId(1)]
        void SetPrimaryDeviceId(int deviceid);

        [DispId(2)]
        void SetInstanceId(int Id);

        [DispId(3)]
        void enableDSPXEnhance(int flag);

        [DispId(4)]
        void setDSPXEnhanceLevel(int level);

        [DispId(5)]
        void enableDSPBoardVol(int flag);

        [DispId(6)]
        void setDSPBoardVolLevel(int level);

        [DispId(7)]
        void enableDSPFwdGain(int flag);

        [DispId(8)]
        void setDSPFwdGainLevel(int level);

        /// <summary>
        /// U1 sends the bool as one byte instead of the four-byte default for bool.
        /// </summary>
        [DispId(9)]
        void changeXLIVEMode([MarshalAs(UnmanagedType.U1)] bool xliveRun);
    }

    [ComImport]
    [Guid("4514D7D9-7C25-43AF-9F33-8552D0D378D0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISpkrNode
    {
        /// <summary>
        /// This interface declares no members at DispIds 1 and 2, so its DispIds start at 3. Init
        /// takes a device handle and an effect id passed as a short.
        /// </summary>
        [DispId(3)]
        void Init(int hDevice, short idEffect);

        [DispId(4)]
        void SetNoiseControls([In] int lFlags, [In] int Enable);

        [DispId(5)]
        void SetDelayControls(int nTimeMS, int Channel, int Enable);

        [DispId(6)]
        void SetTrimControls(int nGainDB, int Channel, int Enable);

        /// <summary>
        /// The Get methods pass their outputs by ref, so each int goes in with its current value
        /// and comes back with the one the object writes.
        /// </summary>
        [DispId(7)]
        void GetNoiseControls(int Channel, ref int NoiseOn, ref int Enable);

        [DispId(8)]
        void GetDelayControls(int Channel, ref int nTimeMS, ref int Enable);

        [DispId(9)]
        void GetTrimControls(int Channel, ref int nGainDB, ref int Enable);

        /// <summary>
        /// SkpiRole crosses as its underlying integer.
        /// </summary>
        [DispId(10)]
        void InitByRole(int hDevice, SkpiRole role);
    }

    [ComImport]
    [Guid("93F049E9-6700-479F-96C9-D593F8FD1AE1")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITestNode
    {
        /// <summary>
        /// Has the same DispId and signature as ISpkrNode.Init.
        /// </summary>
        [DispId(3)]
        void Init(int hDevice, short idEffect);
    }
}
