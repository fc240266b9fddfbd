using System;
using System.Collections.Generic;
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Platform.Services.Password;
using Xunit;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Tests.KisShell
{
    public class UcpStatusWatcherTests
    {
        private sealed class RecordingHandler : IUcpStatusHandler
        {
            public readonly List<string> Calls = new List<string>();

            public void OnUcpRegistered() => Calls.Add("registered");

            public void OnRegistrationFailed(int errorCode) => Calls.Add("failed " + errorCode);

            public void OnUcpError(int errorCode) => Calls.Add("error " + errorCode);
        }

        private static void Status(UcpStatusWatcher watcher, UcpConnectionStatus status) =>
            watcher.OnConnectionStatusChanged(null, new DataEventArgs<UcpConnectionStatus>(status));

        private static void Failure(UcpStatusWatcher watcher, int code) =>
            watcher.OnRegistrationFailed(null, new DataEventArgs<UcpResultCode>((UcpResultCode)code));

        [Fact]
        public void AFailureWhileRegisteringEndsTheSessionWhenTheStatusFallsBackWithTheFirstCode()
        {
            var handler = new RecordingHandler();
            var watcher = new UcpStatusWatcher(handler);

            Status(watcher, UcpConnectionStatus.Registering);
            Failure(watcher, 5);
            Failure(watcher, 7);
            Status(watcher, UcpConnectionStatus.Unregistered);
            Status(watcher, UcpConnectionStatus.Registered);
            Status(watcher, UcpConnectionStatus.Connected);

            Assert.Equal(new[] { "failed 5", "failed 5", "error 5" }, handler.Calls);
        }

        [Fact]
        public void AFailureWhileUnregisteredEndsTheSessionAtOnce()
        {
            var handler = new RecordingHandler();
            var watcher = new UcpStatusWatcher(handler);

            Failure(watcher, 9);
            Status(watcher, UcpConnectionStatus.Connected);

            Assert.Equal(new[] { "failed 9", "error 9" }, handler.Calls);
        }

        [Fact]
        public void ConnectingAfterRegistrationSubmitsSuccessOnceAndALaterDropIsIgnored()
        {
            var handler = new RecordingHandler();
            var watcher = new UcpStatusWatcher(handler);

            Status(watcher, UcpConnectionStatus.Unregistered);
            Status(watcher, UcpConnectionStatus.Registered);
            Assert.Empty(handler.Calls);
            Status(watcher, UcpConnectionStatus.Connected);
            Status(watcher, UcpConnectionStatus.Unregistered);
            Status(watcher, UcpConnectionStatus.Connected);

            Assert.Equal(new[] { "registered" }, handler.Calls);
        }

        private sealed class StatusService : IUcpConnectionStatusService, IUcpServiceAvailabilityChecker
        {
            public UcpConnectionStatus ConnectionStatus => UcpConnectionStatus.Unregistered;

            public bool IsServiceAvailable => false;

            public event DataEventHandler<UcpConnectionStatus> ConnectionStatusChanged;

            public void Raise(UcpConnectionStatus status) =>
                ConnectionStatusChanged?.Invoke(this, new DataEventArgs<UcpConnectionStatus>(status));
        }

        [Fact]
        public void WithoutThePortalServiceAStatusChangeLeavesTheOwnerIdEmptyAndUnregisterDoesNothing()
        {
            var status = new StatusService();
            var service = new UcpService(status, status,
                new Lazy<IUcpClient>(() => null),
                new Lazy<UcpAccountStatusEventSubscription>(() => null),
                new Lazy<UcpOwnerIdChangedEventSubscription>(() => null),
                new Lazy<IUcpEnvironment>(() => null),
                new Lazy<IPasswordAllowanceChecker>(() => null),
                new Lazy<IXmppClientEventsSubscription>(() => null));

            status.Raise(UcpConnectionStatus.Unregistered);

            Assert.Equal(string.Empty, service.OwnerId);
            Assert.False(service.Unregister());
        }
    }
}
