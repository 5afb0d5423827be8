using System.Runtime.InteropServices;

namespace VelsaRio
{
    // Coclass interfaces: each carries the GUID of its default interface and names its class, so
    // that `new EQCtrl()` creates an EQCtrlClass.

    [ComImport]
    [Guid("9EA75075-57E3-4DCE-AACC-B87637142867")]
    [CoClass(typeof(AnalysisClass))]
    public interface Analysis : IAnalysis
    {
    }

    /// <summary>
    /// Inheriting the events interface lets handlers be attached to the AsioConfig type itself. The
    /// same holds for the other coclass interfaces that list an _Events_Event base.
    /// </summary>
    [ComImport]
    [Guid("C70C319D-2E4E-4AE9-A96C-F8419470AEEB")]
    [CoClass(typeof(AsioConfigClass))]
    public interface AsioConfig : IAsioConfig, _IAsioConfigEvents_Event
    {
    }

    [ComImport]
    [Guid("9997261B-F206-404D-92C3-72891B2060C1")]
    [CoClass(typeof(BassMgrHDA2Class))]
    public interface BassMgrHDA2 : IBassMgrHDA2
    {
    }

    /// <summary>
    /// This GUID equals that of IEQCtrl, as the GUIDs of FentetiaDLCtrls and FentetiaMSCtrls equal
    /// those of their interfaces. Keep each pair equal when changing either.
    /// </summary>
    [ComImport]
    [Guid("D042DA6F-1817-455A-949B-F6FB9F561717")]
    [CoClass(typeof(EQCtrlClass))]
    public interface EQCtrl : IEQCtrl
    {
    }

    [ComImport]
    [Guid("B706FF6D-4EE0-450B-9276-53C7D50A491D")]
    [CoClass(typeof(EndpointPropertyCtrlClass))]
    public interface EndpointPropertyCtrl : IEndpointPropertyCtrl, _IEndpointPropertyCtrlEvents_Event
    {
    }

    [ComImport]
    [Guid("B35FE0E2-E83C-4E84-BC63-7E3D3ACE2F0E")]
    [CoClass(typeof(EventManagerClass))]
    public interface EventManager : IEventManager
    {
    }

    [ComImport]
    [Guid("8D7DBA17-6F60-41D4-B51D-F1C630BC3672")]
    [CoClass(typeof(FentetiaDLCtrlsClass))]
    public interface FentetiaDLCtrls : IFentetiaDLCtrls, _IFentetiaDLCtrlsEvents_Event
    {
    }

    [ComImport]
    [Guid("C3C65EDE-9867-4C9E-B62A-66CB8321E63E")]
    [CoClass(typeof(FentetiaMSCtrlsClass))]
    public interface FentetiaMSCtrls : IFentetiaMSCtrls, _IFentetiaMSCtrlsEvents_Event
    {
    }

    [ComImport]
    [Guid("30011A9F-F467-427E-8F0B-E2CA94136990")]
    [CoClass(typeof(GpioSetClass))]
    public interface GpioSet : IGpioSet
    {
    }

    [ComImport]
    [Guid("EB7A02CC-809B-4291-AE9E-A6FC4D851E64")]
    [CoClass(typeof(HdmiCtrlClass))]
    public interface HdmiCtrl : IHdmiCtrl, _IHdmiCtrlEvents_Event
    {
    }

    [ComImport]
    [Guid("005412F1-6B80-43DB-82CB-8BB53A81836B")]
    [CoClass(typeof(JackAssocClass))]
    public interface JackAssoc : IJackAssoc
    {
    }

    [ComImport]
    [Guid("246BA794-9021-42C0-95B8-58A6CD87DCB4")]
    [CoClass(typeof(MicSetupClass))]
    public interface MicSetup : IMicSetup
    {
    }

    [ComImport]
    [Guid("37CC1245-68DB-45B4-8CD8-30F957346E96")]
    [CoClass(typeof(OscClass))]
    public interface Osc : IOsc
    {
    }

    [ComImport]
    [Guid("4514D7D9-7C25-43AF-9F33-8552D0D378D0")]
    [CoClass(typeof(SpkrNodeClass))]
    public interface SpkrNode : ISpkrNode
    {
    }

    /// <summary>
    /// The default interface here is IChannelDetection, so members reached through StreamCtrl come
    /// from that interface, not from one named after the class.
    /// </summary>
    [ComImport]
    [Guid("C7A6129B-BA3B-413C-B4F1-9F47701388E6")]
    [CoClass(typeof(StreamCtrlClass))]
    public interface StreamCtrl : IChannelDetection
    {
    }

    [ComImport]
    [Guid("93F049E9-6700-479F-96C9-D593F8FD1AE1")]
    [CoClass(typeof(TestNodeClass))]
    public interface TestNode : ITestNode
    {
    }
}
