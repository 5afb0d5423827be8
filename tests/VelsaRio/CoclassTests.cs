/*
 * Creates every coclass with new, which activates the registered COM class behind its interface,
 * and calls one member on each. Any failing HRESULT turns into an exception and fails the test.
 * For OscClass it also checks that the object is a runtime COM wrapper and that one release leaves
 * no references.
 */
using System.Runtime.InteropServices;
using VelsaRio;
using Xunit;

namespace Tests.VelsaRio
{
    public class CoclassTests
    {
        [Fact]
        public void EveryCoclassIsCreatedThroughItsInterfaceAndAnswers()
        {
            int flag = 1;
            uint value = 0;
            ulong mask = 0;
            new Analysis().Connect(1);
            new AsioConfig().SetRenderEndpoint(1, 0);
            new BassMgrHDA2().set_BassBoostDb(1, 0, 3f);
            new EQCtrl().SetBandGain(1, 2, -3f);
            new EndpointPropertyCtrl().SetEndpointVisibility(1, 0, 1);
            new EventManager().GetPortVerified(4, ref value);
            new FentetiaDLCtrls().DDLSetEnable(1, 1);
            new FentetiaMSCtrls().DHPSetLFECutoff(1, 120);
            new GpioSet().GetGpiState(ref value);
            new HdmiCtrl().SetHdmiEnable(1);
            new JackAssoc().EnumerateJacksEx(new uint[4], ref mask);
            new MicSetup().setDSPBoardVolLevel(7);
            new Osc().set2ch48kOscPriority(ref flag);
            new SpkrNode().SetDelayControls(5, 0, 1);
            new StreamCtrl().ChannelDetectSetEnable(1, 1);
            new TestNode().Init(1, 2);
            OscClass osc = new OscClass();
            osc.get2ch44_1kOscPriority(out flag);
            Assert.True(Marshal.IsComObject(osc));
            // ReleaseComObject returns the wrapper's remaining reference count, and 0 means the
            // object was created once and held once.
            Assert.Equal(0, Marshal.ReleaseComObject(osc));
        }
    }
}
