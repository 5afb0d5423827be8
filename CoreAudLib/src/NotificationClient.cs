using System;
using System.Runtime.InteropServices;

/// <summary>
/// The CMyMMNotificationClient that a player registers with the endpoint service: its vtable
/// holds IUnknown, then IMMNotificationClient's OnDeviceStateChanged, OnDeviceAdded,
/// OnDeviceRemoved, OnDefaultDeviceChanged and OnPropertyValueChanged, which reach Module1's
/// methods of those names.
/// </summary>
internal partial class Module1
{
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe delegate int NotificationQueryInterface(CMyMMNotificationClient* self, _GUID* interfaceId, void** instance);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe delegate uint NotificationReference(CMyMMNotificationClient* self);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe delegate int DeviceStateNotification(CMyMMNotificationClient* self, char* deviceId, uint newState);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe delegate int DeviceNotification(CMyMMNotificationClient* self, char* deviceId);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe delegate int DefaultDeviceNotification(CMyMMNotificationClient* self, int flow, int role, char* deviceId);

	/// <summary>
	/// The delegates behind the vtable's entries, kept alive as long as the vtable.
	/// </summary>
	static Delegate[] notificationMethods;

	static unsafe void** notificationVtable;

	internal static unsafe CMyMMNotificationClient* ConstructMyNotificationClient(CMyMMNotificationClient* self)
	{
		ConstructNotificationClient((IMMNotificationClient*)self);
		if (notificationVtable == null)
		{
			notificationMethods = new Delegate[]
			{
				new NotificationQueryInterface(QueryNotificationClient),
				new NotificationReference(CountNoReference),
				new NotificationReference(CountNoReference),
				new DeviceStateNotification(OnDeviceStateChanged),
				new DeviceNotification(OnDeviceAdded),
				new DeviceNotification(OnDeviceRemoved),
				new DefaultDeviceNotification(OnDefaultDeviceChanged),
				new DeviceNotification(OnPropertyValueChanged),
			};
			void** vtable = (void**)Marshal.AllocHGlobal(notificationMethods.Length * sizeof(void*));
			for (int slot = 0; slot < notificationMethods.Length; slot++)
			{
				vtable[slot] = Marshal.GetFunctionPointerForDelegate(notificationMethods[slot]).ToPointer();
			}
			notificationVtable = vtable;
		}
		self->client.unknown.lpVtbl = notificationVtable;
		return self;
	}

	static unsafe int QueryNotificationClient(CMyMMNotificationClient* self, _GUID* interfaceId, void** instance)
	{
		*instance = self;
		return 0;
	}

	/// <summary>
	/// The client lives as long as its player, which frees it, so it counts no references.
	/// </summary>
	static unsafe uint CountNoReference(CMyMMNotificationClient* self)
	{
		return 1;
	}

	/// <summary>
	/// Property changes are accepted and ignored; the property key that follows the id is not read.
	/// </summary>
	static unsafe int OnPropertyValueChanged(CMyMMNotificationClient* self, char* deviceId)
	{
		return 0;
	}
}
