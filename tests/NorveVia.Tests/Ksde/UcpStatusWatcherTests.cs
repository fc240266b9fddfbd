extern alias ksde;

using System.Collections.Generic;
using ksde::NorveVia.Ksde.UI.Ucp.Service;
using ksde::NorveVia.UI.Core.Shared.Ucp.Services;
using Xunit;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// Ksde's watch over an account registration by token: connecting is the success, reported once; a
    /// reported failure is an error at once while unregistered, else when the status falls back to
    /// unregistered, with the first failure code; a fall back without a reported failure is no error.
    /// </summary>
    public class UcpStatusWatcherTests
    {
        private sealed class Handler : IUcpStatusHandler
        {
            public List<string> Calls { get; } = new List<string>();

            public void OnUcpRegistered() => Calls.Add("registered");

            public void OnRegistrationFailed(int errorCode) => Calls.Add($"failed:{errorCode}");

            public void OnUcpError(int errorCode) => Calls.Add($"error:{errorCode}");
        }

        [Fact]
        public void ConnectingIsTheOneResult()
        {
            var handler = new Handler();
            var watcher = new UcpStatusWatcher(handler);

            watcher.OnConnectionStatusChanged(UcpConnectionStatus.Registering);
            watcher.OnConnectionStatusChanged(UcpConnectionStatus.Connected);
            watcher.OnRegistrationFailed(3);
            watcher.OnConnectionStatusChanged(UcpConnectionStatus.Unregistered);

            Assert.Equal(new[] { "registered", "failed:3" }, handler.Calls);
        }

        [Fact]
        public void AFailureWhileUnregisteredIsAnErrorAtOnce()
        {
            var handler = new Handler();

            new UcpStatusWatcher(handler).OnRegistrationFailed(5);

            Assert.Equal(new[] { "failed:5", "error:5" }, handler.Calls);
        }

        [Fact]
        public void AFailureDuringRegistrationIsAnErrorWhenTheStatusFallsBackWithTheFirstCode()
        {
            var handler = new Handler();
            var watcher = new UcpStatusWatcher(handler);

            watcher.OnConnectionStatusChanged(UcpConnectionStatus.Registering);
            watcher.OnConnectionStatusChanged(UcpConnectionStatus.Unregistered);
            Assert.Empty(handler.Calls);

            watcher.OnConnectionStatusChanged(UcpConnectionStatus.Registering);
            watcher.OnRegistrationFailed(5);
            watcher.OnRegistrationFailed(7);
            watcher.OnConnectionStatusChanged(UcpConnectionStatus.Unregistered);

            Assert.Equal(new[] { "failed:5", "failed:7", "error:5" }, handler.Calls);
        }
    }
}
