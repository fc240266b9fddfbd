extern alias ksde;

using System;
using ksde::NorveVia.Ksde.UI.Autotests;
using NorveVia.Platform.NativeInterop.Eka.BlTestFacade;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    public class WiFiMockFacadeWrapperTests
    {
        private sealed class FakeFacade : IWifiMockFacade
        {
            public int Disposed;
            public int Notified;
            public T QueryInterface<T>() => throw new NotSupportedException();
            public bool CreateNetwork(WifiNetwork network) => true;
            public bool NotifyConnected(string ssid, bool connected) { Notified++; return true; }
            public bool ClearNetworksInfo() => true;
            public void Dispose() => Disposed++;
        }

        [Fact]
        public void DisposesTheFacadeOnceAndRejectsABlankSsidBeforeTheFacade()
        {
            var facade = new FakeFacade();
            var wrapper = new WiFiMockFacadeWrapper(facade);

            Assert.Throws<ArgumentException>(() => wrapper.NotifyConnected(" ", true));
            Assert.True(wrapper.NotifyConnected("home", true));
            Assert.Equal(1, facade.Notified);

            wrapper.Dispose();
            wrapper.Dispose();
            Assert.Equal(1, facade.Disposed);
        }
    }
}
