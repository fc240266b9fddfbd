using NorveVia.Kis.UI.Ucp.Services;
using Xunit;
using Status = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The account connection's transitions: registered means registered, connecting or connected,
    /// and each transition counts only when the status enters its state, not while it stays in it.
    /// </summary>
    public class UcpConnectionStatusMethodsTests
    {
        [Theory]
        [InlineData(Status.Registering, Status.Registered, true)]
        [InlineData(Status.Registered, Status.Connected, false)]
        [InlineData(Status.Connected, Status.Unregistering, false)]
        public void RegistrationCountsOnEnteringTheRegisteredStates(Status previous, Status current, bool expected)
        {
            Assert.Equal(expected, UcpConnectionStatusMethods.HasRegistered(previous, current));
        }

        [Fact]
        public void ConnectingAndFailingCountOnEnteringConnectedAndUnregisteredOnly()
        {
            Assert.True(UcpConnectionStatusMethods.HasConnected(Status.Connecting, Status.Connected));
            Assert.False(UcpConnectionStatusMethods.HasConnected(Status.Connected, Status.Connected));
            Assert.False(UcpConnectionStatusMethods.HasConnected(Status.Unregistered, Status.Registered));
            Assert.True(UcpConnectionStatusMethods.HasRegistrationFailed(Status.Registering, Status.Unregistered));
            Assert.False(UcpConnectionStatusMethods.HasRegistrationFailed(Status.Unregistered, Status.Unregistered));
            Assert.True(Status.Unregistering.IsInProcess());
            Assert.False(Status.Connecting.IsInProcess());
        }
    }
}
