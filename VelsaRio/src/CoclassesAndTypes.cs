/*
 * Declares the COM interop surface for a native audio component: three creatable classes plus the
 * enums and structs that cross the COM boundary with them. Each class method is an extern
 * InternalCall, so the runtime forwards every call to the COM object created from the class's
 * Guid, through the interface that declares the method. The structs use fixed layouts, so their
 * field order, sizes and packing must match the native definitions exactly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{

	/// <summary>
	/// Because of ComImport, creating this class with new asks COM to build the object registered
	/// under this Guid. ClassInterfaceType.None means callers reach its methods only through
	/// ISpkrNode or SpkrNode.
	/// </summary>
	[ComImport]
	[Guid("D5A535E3-C600-4CA0-ACD6-BDBA4DB307F5")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SpkrNodeClass : ISpkrNode, SpkrNode
	{
		/// <summary>
		/// The DispId values must equal the dispatch ids the COM object publishes, or late-bound
		/// calls reach the wrong method. Here they run from 3 to 10.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public extern virtual void Init(int hDevice, short idEffect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public extern virtual void SetNoiseControls([In] int lFlags, [In] int Enable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public extern virtual void SetDelayControls(int nTimeMS, int Channel, int Enable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public extern virtual void SetTrimControls(int nGainDB, int Channel, int Enable);

		/// <summary>
		/// Results come back through ref, so the caller must assign NoiseOn and Enable before the
		/// call even though the COM object overwrites them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public extern virtual void GetNoiseControls(int Channel, ref int NoiseOn, ref int Enable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public extern virtual void GetDelayControls(int Channel, ref int nTimeMS, ref int Enable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public extern virtual void GetTrimControls(int Channel, ref int nGainDB, ref int Enable);

		/// <summary>
		/// Takes a SkpiRole value where Init takes a short idEffect. Both take the same hDevice
		/// handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public extern virtual void InitByRole(int hDevice, SkpiRole role);
	}

	/// <summary>
	/// Joins three interfaces on one COM object. Every method takes the hDevice handle first, and
	/// none carries a DispId.
	/// </summary>
	[ComImport]
	[Guid("25FBC7D8-17F2-4456-9DA2-A3D3D4AF085A")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class StreamCtrlClass : IChannelDetection, StreamCtrl, IDigitalRateCtrl
	{
		/// <summary>
		/// Enable is an int, so it crosses COM as a 32-bit value rather than as a marshaled managed
		/// bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ChannelDetectSetEnable([In] int hDevice, [In] int Enable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ChannelDetectGetEnable([In] int hDevice, out int Enable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ChannelDetectSetRMSEnable([In] int hDevice, [In] int RMSEnable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ChannelDetectGetRMSEnable([In] int hDevice, out int Enable);

		/// <summary>
		/// The out parameter needs no starting value. The COM object fills Mask as an unsigned
		/// 32-bit value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ChannelDetectGetActivityMask([In] int hDevice, out uint Mask);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ChannelDetectGetChannelLevel([In] int hDevice, [In] ChannelID Channel, out float ChannelLevel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void QueryDigitalDataRateCapabilities([In] int hDevice, out uint Rates);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetDigitalDataRate([In] int hDevice, out DigitalDataRate Rate);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SetDigitalDataRate([In] int hDevice, [In] DigitalDataRate Rate);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void DigitalDataOutputSetEnable([In] int hDevice, [In] int Enable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void DigitalDataOutputGetEnable([In] int hDevice, out int Enable);
	}

	[ComImport]
	[Guid("CB470A0F-5DD7-4A0C-A5F2-B26ADF51FB14")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class TestNodeClass : ITestNode, TestNode
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public extern virtual void Init(int hDevice, short idEffect);
	}

	/// <summary>
	/// MAXTESTPOINTMODES is 5, the count of the modes 0 through 4, so it works as a loop bound or
	/// array length rather than as a mode.
	/// </summary>
	public enum TestPointMode
	{
		TestPointMode_Disabled = 0,
		TestPointMode_LR = 1,
		TestPointMode_CLFE = 2,
		TestPointMode_LsRs = 3,
		TestPointMode_LbRb = 4,
		MAXTESTPOINTMODES = 5
	}

	public enum _APIA_REC_CHANNEL
	{
		APIA_REC_CHANNEL_LINE_IN = 1,
		APIA_REC_CHANNEL_TV = 2,
		APIA_REC_CHANNEL_SPDIF = 3,
		APIA_REC_CHANNEL_MIC = 4
	}

	public enum _APIA_SCMS_STATUS
	{
		APIA_SCMS_STATUS_COPY_NEVER = 1,
		APIA_SCMS_STATUS_COPY_ONCE = 2,
		APIA_SCMS_STATUS_COPY_FREE = 3
	}

	public enum _APIA_SPDIF_STATUS
	{
		APIA_SPDIF_STATUS_AUDIO = 1,
		APIA_SPDIF_STATUS_DATA = 2
	}

	/// <summary>
	/// Fields are laid out in order at 4-byte packing, and every field is 4 bytes. The struct is
	/// therefore 24 bytes, and reordering or retyping any field shifts the native offsets.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct _HDMI_RECEIVER_CAPS
	{
		public __MIDL___MIDL_itf_torleria_0000_0000_0003 Formats;

		public _HdmiBitsAndSampleRates PcmBitsAndSampleRates;

		public _HdmiBitsAndSampleRates Ac3BitsAndSampleRates;

		public _HdmiBitsAndSampleRates WmaBitsAndSampleRates;

		public uint DigitalPortId;

		public int Enabled;
	}

	/// <summary>
	/// Both fields start at offset 0, so AsULONG and the two-ushort struct are the same 4 bytes. On
	/// a little-endian machine, setting AsULONG to 0x00020001 reads back as SampleRates 1 and
	/// BitDepths 2.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 4)]
	public struct _HdmiBitsAndSampleRates
	{
		[FieldOffset(0)]
		public __MIDL___MIDL_itf_torleria_0000_0000_0002 __MIDL____MIDL_itf_torleria_0000_00000000;

		[FieldOffset(0)]
		public uint AsULONG;
	}

	/// <summary>
	/// ZALNORIA_eAPP_COUNT is 10, the number of the members 0 through 9, and is not itself an app
	/// value.
	/// </summary>
	public enum _ZALNORIA_EApp
	{
		ZALNORIA_eApp_Base = 0,
		ZALNORIA_eApp_Asio = 1,
		ZALNORIA_eApp_FentetiaTestApp = 2,
		ZALNORIA_eApp_Events = 3,
		ZALNORIA_eApp_Shared = 4,
		ZALNORIA_eApp_Stacsv = 5,
		ZALNORIA_eApp_Stcplx = 6,
		ZALNORIA_eApp_SysTray = 7,
		ZALNORIA_eApp_UI = 8,
		ZALNORIA_eApp_PostInstall = 9,
		ZALNORIA_eAPP_COUNT = 10
	}

	public enum _ZALNORIA_EClkSrc
	{
		ZALNORIA_eClkSrcHda,
		ZALNORIA_eClkSrcSpdifIn
	}

	/// <summary>
	/// ZALNORIA_EDataFlow_enum_count takes the implicit value 3, one past ZALNORIA_eAll.
	/// </summary>
	public enum _ZALNORIA_EDataFlow
	{
		ZALNORIA_eRender,
		ZALNORIA_eCapture,
		ZALNORIA_eAll,
		ZALNORIA_EDataFlow_enum_count
	}

	/// <summary>
	/// The values are not contiguous. Each CONFIG value is its STATE value plus 8 (0 to 8, 1 to 9),
	/// so only the numbers matter, not the order of declaration.
	/// </summary>
	public enum _ZALNORIA_EStorage_Settings
	{
		ZALNORIA_eSYSTEM_STATE = 0,
		ZALNORIA_eSYSTEM_CONFIG = 8,
		ZALNORIA_eUSER_STATE = 1,
		ZALNORIA_eUSER_CONFIG = 9
	}

	public enum _ZALNORIA_eApoType
	{
		ZALNORIA_ePlugin,
		ZALNORIA_ePreset
	}

	public enum _ZALNORIA_eInputMonitorApp
	{
		IM_APP_IM = 1,
		IM_APP_KARAOKE = 2
	}

	public enum _ZALNORIA_eSkpiStorageSettings
	{
		ZALNORIA_eAPO_GFX = 0,
		ZALNORIA_eAPO_LFX = 1,
		ZALNORIA_eAPO_Capture = 2,
		ZALNORIA_eAPO_Render = 3,
		ZALNORIA_eAPO_Unused = 4
	}

	public enum _ZALNORIA_eStorageType
	{
		ZALNORIA_STORAGE_SZ = 1,
		ZALNORIA_STORAGE_NAME_ONLY = 2,
		ZALNORIA_STORAGE_BINARY = 3,
		ZALNORIA_STORAGE_DWORD = 4,
		ZALNORIA_STORAGE_EXPAND_SZ = 5
	}

	/// <summary>
	/// Three uints in sequence, 12 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct _IMTHREADINFO
	{
		public uint threadStatus;

		public uint numErrors;

		public uint bytesCopied;
	}

	/// <summary>
	/// A dispatch-only interface. SignalEvent is reached through IDispatch::Invoke with dispatch id
	/// 1, not through a vtable slot.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("80111E11-82DB-45D9-B8BB-B032FADF2BFE")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IPrimitiveEventEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SignalEvent();
	}

	/// <summary>
	/// fContext followed by a 4-byte union gives 8 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct _RemotableHandle
	{
		public int fContext;

		public __MIDL_IWinTypes_0009 u;
	}

	/// <summary>
	/// The values skip 3. NEGATED is 2^30 (1073741824), and ASSERTED is that value plus 1.
	/// </summary>
	public enum _TORLERIA_LOGIC_IO_OUTPUT_LEVEL
	{
		TORLERIA_LOGIC_IO_OUTPUT_LEVEL_HIZ = 0,
		TORLERIA_LOGIC_IO_OUTPUT_LEVEL_50 = 1,
		TORLERIA_LOGIC_IO_OUTPUT_LEVEL_GROUND = 2,
		TORLERIA_LOGIC_IO_OUTPUT_LEVEL_80 = 4,
		TORLERIA_LOGIC_IO_OUTPUT_LEVEL_100 = 5,
		TORLERIA_LOGIC_IO_OUTPUT_LEVEL_NEGATED = 1073741824,
		TORLERIA_LOGIC_IO_OUTPUT_LEVEL_ASSERTED = 1073741825
	}

	public enum _TORLERIA_LOGIC_IO_PIN_MODE
	{
		TORLERIA_LOGIC_IO_MODE_OUTPUT_OPEN_DRAIN = 0,
		TORLERIA_LOGIC_IO_MODE_OUTPUT_CMOS = 1,
		TORLERIA_LOGIC_IO_MODE_INPUT = 2
	}

	public enum _TORLERIA_LOGIC_IO_TYPE_ENUM
	{
		TORLERIA_LOGIC_IO_TYPE_GPI = 1,
		TORLERIA_LOGIC_IO_TYPE_GPO = 2,
		TORLERIA_LOGIC_IO_TYPE_GPIO = 3,
		TORLERIA_LOGIC_IO_TYPE_PIN_SENSE = 4
	}

	/// <summary>
	/// hInproc and hRemote overlap at offset 0, so writing one changes the other.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 4)]
	public struct __MIDL_IWinTypes_0009
	{
		[FieldOffset(0)]
		public int hInproc;

		[FieldOffset(0)]
		public int hRemote;
	}

	public enum __MIDL___MIDL_itf_torleria_0000_0000_0001
	{
		ZALNORIA_eUnused,
		ZALNORIA_eEP,
		ZALNORIA_eFX
	}

	/// <summary>
	/// With two ushorts at 2-byte packing, this struct is 4 bytes, the same size as the uint it
	/// overlays in _HdmiBitsAndSampleRates.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public struct __MIDL___MIDL_itf_torleria_0000_0000_0002
	{
		public ushort SampleRates;

		public ushort BitDepths;
	}

	[StructLayout(LayoutKind.Explicit, Pack = 4)]
	public struct __MIDL___MIDL_itf_torleria_0000_0000_0003
	{
		[FieldOffset(0)]
		public uint AsULONG;
	}

	/// <summary>
	/// The implicit values are 0, 1 and 2, while _APIA_SCMS_STATUS uses 1 to 3. A plain cast
	/// between the two enums therefore does not map like names to like names.
	/// </summary>
	public enum copyright
	{
		COPY_NEVER,
		COPY_ALLOWED,
		COPY_ONCE
	}

	/// <summary>
	/// valueName is embedded inline as 256 ushorts, or 512 bytes, making the struct 520 bytes. A
	/// default instance leaves the array null, so allocate 256 elements before passing it to native
	/// code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct tagZALNORIA_Storage_Key
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public ushort[] valueName;

		public _ZALNORIA_eStorageType valueType;

		public uint valueSize;
	}

	/// <summary>
	/// Three 4-byte fields in declaration order, so copy sits at offset 0 and nErrorStatus at
	/// offset 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct tagSPDIF_STATUS
	{
		public copyright copy;

		public EnableDigital digital;

		public int nErrorStatus;
	}
}
