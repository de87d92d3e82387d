using System;
using System.Runtime.InteropServices.ComTypes;
using Xunit;
using ZALRELIN.Addins;

namespace GALTENEX.UI.Tests {
    public class AddinsTests {
        // The host's side of the COM contract: one connection point that keeps its sinks.
        private class HostConnectionPoint : IConnectionPoint, IConnectionPointContainer {
            public object Sink;
            public int Unadvised;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
                ppCP = riid == typeof(IAddingHostEventHandlers).GUID ? this : null;
            }
            public void Advise(object pUnkSink, out int pdwCookie) { Sink = pUnkSink; pdwCookie = 7; }
            public void Unadvise(int dwCookie) { Assert.Equal(7, dwCookie); Unadvised++; Sink = null; }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void HostCallbackRaisesLanguageChangedAndDisposeUnadvisesOnce() {
            var host = new HostConnectionPoint();
            var provider = new AddingHostEventEventProvider(host);
            int raised = 0;
            ((IAddingHostEvents)provider).LanguageChanged += (s, e) => raised++;

            ((IAddingHostEventHandlers)host.Sink).OnLanguageChanged(host, EventArgs.Empty);
            Assert.Equal(1, raised);

            provider.Dispose();
            Assert.Equal(1, host.Unadvised);
            Assert.Null(host.Sink);
        }
    }
}
