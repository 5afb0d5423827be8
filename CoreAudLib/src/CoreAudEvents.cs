using System;

namespace CoreAudLib
{
	/// <summary>
	/// The module's device notifications, raised from the endpoint service's callbacks in Module1.
	/// </summary>
	public static class CoreAudEvents
	{
		/// <summary>
		/// An endpoint was added (true), or removed or changed its state (false); with its device id.
		/// </summary>
		public static event Action<bool, string> DeviceConfigChanged;

		/// <summary>
		/// The default playback endpoint changed; with its device id.
		/// </summary>
		public static event Action<string> DefaultDeviceChanged;

		internal static unsafe void raise_DeviceConfigChanged(bool added, char* deviceId)
		{
			DeviceConfigChanged?.Invoke(added, new string(deviceId));
		}

		internal static unsafe void raise_DefaultDeviceChanged(char* deviceId)
		{
			DefaultDeviceChanged?.Invoke(new string(deviceId));
		}
	}

	/// <summary>
	/// The module's WASAPI object; the player it uses is Module1.WasapiPlayer.
	/// </summary>
	internal struct CWasapi
	{
	}
}
