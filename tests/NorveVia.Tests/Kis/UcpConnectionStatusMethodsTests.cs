using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using Xunit;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Tests.Kis
{
    public class UcpConnectionStatusMethodsTests
    {
        [Theory]
        [InlineData(UcpConnectionStatus.Unregistered, UcpConnectionStatus.Registered, true, false, false)]
        [InlineData(UcpConnectionStatus.Registered, UcpConnectionStatus.Connected, false, true, false)]
        [InlineData(UcpConnectionStatus.Connected, UcpConnectionStatus.Connected, false, false, false)]
        [InlineData(UcpConnectionStatus.Registering, UcpConnectionStatus.Unregistered, false, false, true)]
        [InlineData(UcpConnectionStatus.Unregistering, UcpConnectionStatus.Registering, false, false, false)]
        public void TransitionsAreDetectedOnlyOnEntering(UcpConnectionStatus prev, UcpConnectionStatus now,
            bool registered, bool connected, bool failed)
        {
            Assert.Equal(registered, UcpConnectionStatusMethods.HasRegistered(prev, now));
            Assert.Equal(connected, UcpConnectionStatusMethods.HasConnected(prev, now));
            Assert.Equal(failed, UcpConnectionStatusMethods.HasRegistrationFailed(prev, now));
        }
    }
}
