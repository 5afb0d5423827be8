using System.Runtime.InteropServices;

// The module's native types, used through pointers, each in the layout and size that the code
// and Windows rely on.

internal struct CoreAudUm
{
}

internal struct GuidIncludes
{
}

internal unsafe struct IUnknown
{
	internal void* lpVtbl;
}

internal struct IMMNotificationClient
{
	internal IUnknown unknown;
}

internal struct IPrivevioApoNotificationClient
{
	internal IUnknown unknown;
}

internal struct IAudioEndpointVolumeCallback
{
	internal IUnknown unknown;
}

internal struct IAudioSessionEvents
{
	internal IUnknown unknown;
}

internal struct CMyMMNotificationClient
{
	internal IMMNotificationClient client;
}

internal struct CVolumeCallback
{
	internal IAudioEndpointVolumeCallback callback;
}

internal struct CAudioSessionEvents
{
	internal IAudioSessionEvents events;
}

/// <summary>
/// Reads a wave file; file is null while none is open.
/// </summary>
internal unsafe struct WaveFileReader
{
	internal _iobuf* file;
}

internal struct SineWaveSource
{
}

internal unsafe struct _GUID
{
	internal uint Data1;
	internal ushort Data2;
	internal ushort Data3;
	internal fixed byte Data4[8];
}

/// <summary>
/// 24 bytes: the type tag, three reserved words, then the value. Only the string and blob views
/// that the module reads are named.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct tagPROPVARIANT
{
	[FieldOffset(0)]
	internal ushort vt;

	[FieldOffset(8)]
	internal char* pwszVal;

	[FieldOffset(8)]
	internal uint blobSize;

	[FieldOffset(16)]
	internal byte* pBlobData;
}

/// <summary>
/// WAVEFORMATEX followed by the extensible part, 40 bytes with no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct WAVEFORMATEXTENSIBLE
{
	internal ushort wFormatTag;
	internal ushort nChannels;
	internal uint nSamplesPerSec;
	internal uint nAvgBytesPerSec;
	internal ushort nBlockAlign;
	internal ushort wBitsPerSample;
	internal ushort cbSize;
	internal ushort wValidBitsPerSample;
	internal uint dwChannelMask;
	internal _GUID SubFormat;
}

internal unsafe struct _EXCEPTION_POINTERS
{
	internal void* ExceptionRecord;
	internal void* ContextRecord;
}

/// <summary>
/// The C runtime's FILE, only ever handled through a pointer.
/// </summary>
internal struct _iobuf
{
}

internal struct tagINITCOMMONCONTROLSEX
{
	internal uint dwSize;
	internal uint dwICC;
}

internal unsafe struct _SECURITY_ATTRIBUTES
{
	internal uint nLength;
	internal void* lpSecurityDescriptor;
	internal int bInheritHandle;
}

internal unsafe struct _STARTUPINFOW
{
	internal uint cb;
	internal char* lpReserved;
	internal char* lpDesktop;
	internal char* lpTitle;
	internal uint dwX;
	internal uint dwY;
	internal uint dwXSize;
	internal uint dwYSize;
	internal uint dwXCountChars;
	internal uint dwYCountChars;
	internal uint dwFillAttribute;
	internal uint dwFlags;
	internal ushort wShowWindow;
	internal ushort cbReserved2;
	internal byte* lpReserved2;
	internal void* hStdInput;
	internal void* hStdOutput;
	internal void* hStdError;
}

internal unsafe struct _PROCESS_INFORMATION
{
	internal void* hProcess;
	internal void* hThread;
	internal uint dwProcessId;
	internal uint dwThreadId;
}

/// <summary>
/// The destructors of the native objects above. The callbacks, the session events and the sine
/// source hold nothing to release; the reader closes its file.
/// </summary>
internal partial class Module1
{
	internal static unsafe void DestructVolumeCallback(CVolumeCallback* self)
	{
	}

	internal static unsafe void DestructSessionEvents(CAudioSessionEvents* self)
	{
	}

	internal static unsafe void DestructWaveReader(WaveFileReader* self)
	{
		if (self->file != null)
		{
			fclose(self->file);
			self->file = null;
		}
	}

	internal static unsafe void DestructSineWaveSource(SineWaveSource* self)
	{
	}
}
