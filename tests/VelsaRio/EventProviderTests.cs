/*
 * Tests _IHdmiCtrlEvents_EventProvider against a fake container and connection point that record
 * what the provider asks for. The constructor alone does not look up the connection point. Init
 * requests the point for the _IHdmiCtrlEvents interface id. Dispose unadvises every stored sink
 * cookie in order and empties the list, and a second Dispose does nothing more.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using VelsaRio;
using Xunit;

namespace Tests.VelsaRio
{
    public class EventProviderTests
    {
        [Fact]
        public void InitFindsTheChannelAndDisposeReleasesEveryConnection()
        {
            FakeConnectionPoint point = new FakeConnectionPoint();
            FakeContainer container = new FakeContainer(point);
            // Disposing before Init must not request a connection point, so RequestedId stays
            // null.
            new _IHdmiCtrlEvents_EventProvider(container).Dispose();
            Assert.Null(container.RequestedId);
            _IHdmiCtrlEvents_EventProvider provider = new _IHdmiCtrlEvents_EventProvider(container);
            Invoke(provider, "Init");
            Assert.Equal(typeof(_IHdmiCtrlEvents).GUID, container.RequestedId);
            // The sink list is private, so it is reached through reflection to add sinks without
            // calling Advise.
            ArrayList sinks = (ArrayList)provider.GetType().GetField("m_aEventSinkHelpers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider);
            sinks.Add(new _IHdmiCtrlEvents_SinkHelper { m_dwCookie = 3 });
            sinks.Add(new _IHdmiCtrlEvents_SinkHelper { m_dwCookie = 5 });

            // The sinks were added with cookies 3 and 5, which are the values Unadvise is expected
            // to receive, in that order.
            provider.Dispose();

            Assert.Equal(new[] { 3, 5 }, point.Unadvised);
            Assert.Empty(sinks);
            // A second Dispose must not unadvise again, so the count stays at 2.
            provider.Dispose();
            Assert.Equal(2, point.Unadvised.Count);
        }

        static void Invoke(object target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, null);
        }

        /// <summary>
        /// Records the requested interface id and always answers with the one fake point.
        /// </summary>
        class FakeContainer : IConnectionPointContainer
        {
            readonly IConnectionPoint point;
            public Guid? RequestedId;

            public FakeContainer(IConnectionPoint point)
            {
                this.point = point;
            }

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                RequestedId = riid;
                ppCP = point;
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        }

        /// <summary>
        /// Only Unadvise is implemented. The other members throw, so the test fails if the provider
        /// calls any of them.
        /// </summary>
        class FakeConnectionPoint : IConnectionPoint
        {
            public readonly List<int> Unadvised = new List<int>();

            public void Unadvise(int dwCookie) => Unadvised.Add(dwCookie);

            public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
            public void Advise(object pUnkSink, out int pdwCookie) => throw new NotSupportedException();
            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
        }
    }
}
