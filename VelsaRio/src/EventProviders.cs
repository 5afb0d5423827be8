/*
 * Wraps COM objects that raise events through connection points, with one sealed provider class
 * per event interface, all built the same way. The constructor keeps the source object as an
 * IConnectionPointContainer. Init then asks that container for the connection point matching a
 * fixed interface ID, and creates an empty list for event sink helpers. Init reads the container
 * field, so it has to run after construction. Dispose runs the finalizer logic at once and then
 * tells the garbage collector not to run it again.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace VelsaRio { 
  internal sealed partial class _IAsioConfigEvents_EventProvider : _IAsioConfigEvents_Event, IDisposable
  {
    /// <summary>
    /// Set once by the constructor; Init dereferences it, so it has to be non-null by then.
    /// </summary>
    IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Stays null until Init gets past the lookup, because it is created only after
    /// FindConnectionPoint returns.
    /// </summary>
    ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Connection point for this class's event interface, assigned by Init.
    /// </summary>
    IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint          aConnectionPoint = null;
      // The 16 bytes are the event interface's ID. The Guid(byte[]) constructor needs exactly 16
      // bytes and reads the first eight in the struct's field layout, so their order differs from
      // the usual string form.
      Guid tmp = new Guid (
          new byte[] {196, 228, 163, 147, 27, 77, 56, 74, 190, 26, 193, 136, 144, 170, 98, 132});
      // The ComTypes declaration turns a failing HRESULT into an exception. If the object has no
      // connection point for this ID, Init stops here and neither field below is assigned.
      m_ConnectionPointContainer.FindConnectionPoint (ref tmp, out aConnectionPoint);
      m_ConnectionPoint = aConnectionPoint;
      // Each Init call builds a new empty list, so a second call would drop any helpers already
      // stored.
      m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// The cast throws InvalidCastException when the object is not a connection point container. A
    /// null argument passes the cast and only fails later, when Init calls FindConnectionPoint on
    /// it.
    /// </summary>
    public _IAsioConfigEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    /// <summary>
    /// Finalize is called directly so cleanup happens at disposal time. SuppressFinalize then keeps
    /// the garbage collector from calling it a second time for this instance.
    /// </summary>
    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize( this );
    }
  }

  internal sealed partial class _IPortConfigEvents_EventProvider : _IPortConfigEvents_Event, IDisposable
  {
    /// <summary>
    /// Same three fields as the ASIO provider, filled in the same order: the container in the
    /// constructor, then the connection point and helper list in Init.
    /// </summary>
    IConnectionPointContainer m_ConnectionPointContainer;
    ArrayList m_aEventSinkHelpers;
    IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint          aConnectionPoint = null;
      // Only this interface ID sets this provider apart from the others. A wrong byte here makes
      // the lookup fail for this event set alone.
      Guid tmp = new Guid (
          new byte[] {130, 131, 117, 91, 150, 108, 213, 71, 182, 59, 53, 35, 193, 84, 122, 85});
      m_ConnectionPointContainer.FindConnectionPoint (ref tmp, out aConnectionPoint);
      m_ConnectionPoint = aConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public _IPortConfigEvents_EventProvider(object container)
    {
      // Same cast rules as the ASIO provider: a wrong type throws here, and null fails only in
      // Init.
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize( this );
    }
  }

  internal sealed partial class _IHdmiCtrlEvents_EventProvider : _IHdmiCtrlEvents_Event, IDisposable
  {
    /// <summary>
    /// The fields follow the same lifecycle as the other providers; the helper list exists only
    /// after a successful Init.
    /// </summary>
    IConnectionPointContainer m_ConnectionPointContainer;
    ArrayList m_aEventSinkHelpers;
    IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint          aConnectionPoint = null;
      Guid tmp = new Guid (
          new byte[] {187, 246, 47, 33, 72, 192, 40, 78, 180, 230, 116, 119, 139, 42, 149, 101});
      // The lookup throws instead of returning null when the ID is unknown, leaving both fields
      // below unassigned.
      m_ConnectionPointContainer.FindConnectionPoint (ref tmp, out aConnectionPoint);
      m_ConnectionPoint = aConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public _IHdmiCtrlEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    public void Dispose()
    {
      // Disposal order matters: cleanup runs first, and suppression follows so it is not repeated.
      this.Finalize();
      System.GC.SuppressFinalize( this );
    }
  }

  internal sealed partial class _IEndpointPropertyCtrlEvents_EventProvider : _IEndpointPropertyCtrlEvents_Event, IDisposable
  {
    IConnectionPointContainer m_ConnectionPointContainer;
    ArrayList m_aEventSinkHelpers;
    IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint          aConnectionPoint = null;
      // ID for the endpoint property event interface's connection point.
      Guid tmp = new Guid (
          new byte[] {255, 197, 36, 175, 236, 174, 112, 70, 171, 31, 175, 148, 16, 143, 34, 58});
      // This provider fills m_ConnectionPoint only if the container supports this ID.
      m_ConnectionPointContainer.FindConnectionPoint (ref tmp, out aConnectionPoint);
      m_ConnectionPoint = aConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public _IEndpointPropertyCtrlEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize( this );
    }
  }

  internal sealed partial class _IMixerCtrlEvents_EventProvider : _IMixerCtrlEvents_Event, IDisposable
  {
    /// <summary>
    /// Container, helper list and connection point, with the same rules as the providers above.
    /// </summary>
    IConnectionPointContainer m_ConnectionPointContainer;
    ArrayList m_aEventSinkHelpers;
    IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint          aConnectionPoint = null;
      Guid tmp = new Guid (
          new byte[] {52, 200, 222, 182, 89, 17, 226, 70, 147, 46, 62, 129, 120, 18, 125, 123});
      // A failed lookup throws here, so m_aEventSinkHelpers stays null.
      m_ConnectionPointContainer.FindConnectionPoint (ref tmp, out aConnectionPoint);
      m_ConnectionPoint = aConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public _IMixerCtrlEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize( this );
    }
  }

  internal sealed partial class _IDeviceCtrlEvents_EventProvider : _IDeviceCtrlEvents_Event, IDisposable
  {
    IConnectionPointContainer m_ConnectionPointContainer;
    ArrayList m_aEventSinkHelpers;
    IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint          aConnectionPoint = null;
      // ID for the device control event interface's connection point.
      Guid tmp = new Guid (
          new byte[] {66, 98, 255, 253, 64, 201, 65, 79, 178, 64, 71, 116, 28, 148, 196, 251});
      m_ConnectionPointContainer.FindConnectionPoint (ref tmp, out aConnectionPoint);
      m_ConnectionPoint = aConnectionPoint;
      // The list is replaced on every call, as in the other providers.
      m_aEventSinkHelpers = new ArrayList();
    }

    public _IDeviceCtrlEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize( this );
    }
  }

  internal sealed partial class _IFentetiaMSCtrlsEvents_EventProvider : _IFentetiaMSCtrlsEvents_Event, IDisposable
  {
    /// <summary>
    /// Same steps as the ASIO provider, keyed to the _IFentetiaMSCtrlsEvents interface ID.
    /// </summary>
    IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Null until Init passes the lookup.
    /// </summary>
    ArrayList m_aEventSinkHelpers;
    IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint          aConnectionPoint = null;
      Guid tmp = new Guid (
          new byte[] {158, 233, 192, 104, 96, 164, 62, 71, 160, 136, 30, 116, 221, 102, 58, 212});
      // A missing connection point throws before either field is set.
      m_ConnectionPointContainer.FindConnectionPoint (ref tmp, out aConnectionPoint);
      m_ConnectionPoint = aConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public _IFentetiaMSCtrlsEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize( this );
    }
  }

  internal sealed partial class _IFentetiaDLCtrlsEvents_EventProvider : _IFentetiaDLCtrlsEvents_Event, IDisposable
  {
    /// <summary>
    /// Same steps as the ASIO provider, keyed to the _IFentetiaDLCtrlsEvents interface ID.
    /// </summary>
    IConnectionPointContainer m_ConnectionPointContainer;
    ArrayList m_aEventSinkHelpers;
    IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint          aConnectionPoint = null;
      Guid tmp = new Guid (
          new byte[] {127, 82, 173, 196, 130, 49, 157, 75, 145, 211, 165, 51, 204, 190, 206, 88});
      // The same lookup and failure behaviour as the other providers applies to this ID.
      m_ConnectionPointContainer.FindConnectionPoint (ref tmp, out aConnectionPoint);
      m_ConnectionPoint = aConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public _IFentetiaDLCtrlsEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize( this );
    }
  }

  internal sealed partial class _ICODECCtrlsEvents_EventProvider : _ICODECCtrlsEvents_Event, IDisposable
  {
    IConnectionPointContainer m_ConnectionPointContainer;
    ArrayList m_aEventSinkHelpers;
    IConnectionPoint m_ConnectionPoint;

    void Init()
    {
      IConnectionPoint          aConnectionPoint = null;
      // ID for the CODEC control event interface's connection point; nothing else in this class
      // differs.
      Guid tmp = new Guid (
          new byte[] {81, 196, 142, 66, 126, 14, 254, 65, 176, 126, 97, 55, 219, 252, 143, 74});
      m_ConnectionPointContainer.FindConnectionPoint (ref tmp, out aConnectionPoint);
      m_ConnectionPoint = aConnectionPoint;
      m_aEventSinkHelpers = new ArrayList();
    }

    public _ICODECCtrlsEvents_EventProvider(object container)
    {
      // A cast failure here stops construction; null is caught only later, in Init.
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    public void Dispose()
    {
      // Calls Finalize first, then suppresses it, matching every other provider in this namespace.
      this.Finalize();
      System.GC.SuppressFinalize( this );
    }
  }
}
