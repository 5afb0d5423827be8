using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

// Each provider's Dispose calls this.Finalize(): a plain method of that name, not the destructor.
#pragma warning disable CS0465

// Each source below: its dispatch interface, with the GUID the provider asks the container for;
// the _Event interface that names the provider; and the provider's Finalize.
namespace VelsaRio
{
    /// <summary>
    /// What a provider's Finalize releases: every sink advised on the connection point, then the
    /// connection point itself. Nothing is held before Init has found the channel.
    /// </summary>
    internal static class EventProviderConnections
    {
        /// <summary>
        /// The field is taken by ref so that it ends up null in the provider itself, which makes a
        /// second call a no-op. cookieOf reads the advise cookie out of each sink helper, since
        /// every provider keeps its own sink helper type.
        /// </summary>
        internal static void Release(ref IConnectionPoint connectionPoint, ArrayList sinkHelpers, Func<object, int> cookieOf)
        {
            // Null means Init never found the channel or Release has already run. The sink list is
            // left as it is.
            if (connectionPoint == null)
            {
                return;
            }
            // Sinks are unadvised while the connection point is still held, because Unadvise is
            // called on it. If one Unadvise throws, the loop stops and neither the list nor the
            // point is released.
            foreach (object sinkHelper in sinkHelpers)
            {
                connectionPoint.Unadvise(cookieOf(sinkHelper));
            }
            // The list is emptied so that no cookie stays listed for a connection point that is
            // about to go.
            sinkHelpers.Clear();
            // ReleaseComObject throws ArgumentException for an object that is not a
            // runtime-callable wrapper, hence the check.
            if (Marshal.IsComObject(connectionPoint))
            {
                Marshal.ReleaseComObject(connectionPoint);
            }
            // This is reached only after a full release. The null is what the check at the top
            // keys on next time.
            connectionPoint = null;
        }
    }

    [ComImport]
    [Guid("93A3E4C4-4D1B-4A38-BE1A-C18890AA6284")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IAsioConfigEvents
    {
    }

    /// <summary>
    /// ComEventInterface ties this event interface to the provider class that the runtime builds
    /// when a handler is added. ComVisible(false) keeps it out of type libraries exported from this
    /// assembly.
    /// </summary>
    [ComEventInterface(typeof(_IAsioConfigEvents), typeof(_IAsioConfigEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IAsioConfigEvents_Event
    {
    }

    internal sealed partial class _IAsioConfigEvents_EventProvider
    {
        /// <summary>
        /// The cast assumes m_aEventSinkHelpers holds only this provider's sink helpers. Any other
        /// entry throws InvalidCastException midway, which leaves earlier sinks unadvised and later
        /// ones still advised.
        /// </summary>
        void Finalize() => EventProviderConnections.Release(ref m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IAsioConfigEvents_SinkHelper)sink).m_dwCookie);
    }

    [ComImport]
    [Guid("5B758382-6C96-47D5-B63B-3523C1547A55")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IPortConfigEvents
    {
    }

    [ComEventInterface(typeof(_IPortConfigEvents), typeof(_IPortConfigEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IPortConfigEvents_Event
    {
    }

    internal sealed partial class _IPortConfigEvents_EventProvider
    {
        void Finalize() => EventProviderConnections.Release(ref m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IPortConfigEvents_SinkHelper)sink).m_dwCookie);
    }

    [ComImport]
    [Guid("212FF6BB-C048-4E28-B4E6-74778B2A9565")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IHdmiCtrlEvents
    {
    }

    [ComEventInterface(typeof(_IHdmiCtrlEvents), typeof(_IHdmiCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IHdmiCtrlEvents_Event
    {
    }

    internal sealed partial class _IHdmiCtrlEvents_EventProvider
    {
        void Finalize() => EventProviderConnections.Release(ref m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IHdmiCtrlEvents_SinkHelper)sink).m_dwCookie);
    }

    [ComImport]
    [Guid("AF24C5FF-AEEC-4670-AB1F-AF94108F223A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IEndpointPropertyCtrlEvents
    {
    }

    [ComEventInterface(typeof(_IEndpointPropertyCtrlEvents), typeof(_IEndpointPropertyCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IEndpointPropertyCtrlEvents_Event
    {
    }

    internal sealed partial class _IEndpointPropertyCtrlEvents_EventProvider
    {
        void Finalize() => EventProviderConnections.Release(ref m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IEndpointPropertyCtrlEvents_SinkHelper)sink).m_dwCookie);
    }

    [ComImport]
    [Guid("B6DEC834-1159-46E2-932E-3E8178127D7B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IMixerCtrlEvents
    {
    }

    [ComEventInterface(typeof(_IMixerCtrlEvents), typeof(_IMixerCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IMixerCtrlEvents_Event
    {
    }

    internal sealed partial class _IMixerCtrlEvents_EventProvider
    {
        void Finalize() => EventProviderConnections.Release(ref m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IMixerCtrlEvents_SinkHelper)sink).m_dwCookie);
    }

    [ComImport]
    [Guid("FDFF6242-C940-4F41-B240-47741C94C4FB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IDeviceCtrlEvents
    {
    }

    [ComEventInterface(typeof(_IDeviceCtrlEvents), typeof(_IDeviceCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IDeviceCtrlEvents_Event
    {
    }

    internal sealed partial class _IDeviceCtrlEvents_EventProvider
    {
        void Finalize() => EventProviderConnections.Release(ref m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IDeviceCtrlEvents_SinkHelper)sink).m_dwCookie);
    }

    [ComImport]
    [Guid("68C0E99E-A460-473E-A088-1E74DD663AD4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IFentetiaMSCtrlsEvents
    {
    }

    [ComEventInterface(typeof(_IFentetiaMSCtrlsEvents), typeof(_IFentetiaMSCtrlsEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFentetiaMSCtrlsEvents_Event
    {
    }

    internal sealed partial class _IFentetiaMSCtrlsEvents_EventProvider
    {
        void Finalize() => EventProviderConnections.Release(ref m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IFentetiaMSCtrlsEvents_SinkHelper)sink).m_dwCookie);
    }

    [ComImport]
    [Guid("C4AD527F-3182-4B9D-91D3-A533CCBECE58")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IFentetiaDLCtrlsEvents
    {
    }

    [ComEventInterface(typeof(_IFentetiaDLCtrlsEvents), typeof(_IFentetiaDLCtrlsEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFentetiaDLCtrlsEvents_Event
    {
    }

    internal sealed partial class _IFentetiaDLCtrlsEvents_EventProvider
    {
        void Finalize() => EventProviderConnections.Release(ref m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IFentetiaDLCtrlsEvents_SinkHelper)sink).m_dwCookie);
    }

    [ComImport]
    [Guid("428EC451-0E7E-41FE-B07E-6137DBFC8F4A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _ICODECCtrlsEvents
    {
    }

    [ComEventInterface(typeof(_ICODECCtrlsEvents), typeof(_ICODECCtrlsEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICODECCtrlsEvents_Event
    {
    }

    internal sealed partial class _ICODECCtrlsEvents_EventProvider
    {
        void Finalize() => EventProviderConnections.Release(ref m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_ICODECCtrlsEvents_SinkHelper)sink).m_dwCookie);
    }
}
