using System.Collections.Generic;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Platform.Ipm.Services;
using Xunit;

namespace NorveVia.Tests.Ipm
{
    /// <summary>
    /// Revoked UI notifications: a removal for this session or for every session is remembered and
    /// passed on, one for another session is not, and only the recent revocations are kept.
    /// </summary>
    public unsafe class RevokedUiNotificationControllerTests
    {
        private const ulong EverySession = 0xFFFFFFFFFFFFFFFE;

        private static readonly ulong OwnSession = (ulong)Process.GetCurrentProcess().SessionId;

        private static UINotificationQueueEventsSubscription Subscription() => new(null, null);

        [Fact]
        public void RemovalsForThisOrEverySessionAreRevokedAndPassedOn()
        {
            var subscription = Subscription();
            var controller = new RevokedUiNotificationController(subscription);
            var passedOn = new List<string>();
            controller.RevokeUiNotification += passedOn.Add;

            subscription.raise_OnNotificationRemovedByTagEvent(OwnSession, "own");
            subscription.raise_OnNotificationRemovedByTagEvent(EverySession, "all");
            subscription.raise_OnNotificationRemovedByTagEvent(OwnSession + 1, "other");

            Assert.Equal(new[] { "own", "all" }, passedOn);
            Assert.True(controller.IsNotificationRevoked("own"));
            Assert.True(controller.IsNotificationRevoked("all"));
            Assert.False(controller.IsNotificationRevoked("other"));
        }

        [Fact]
        public void OnlyTheRecentRevocationsAreKept()
        {
            var subscription = Subscription();
            var controller = new RevokedUiNotificationController(subscription);

            for (var i = 0; i < 12; i++)
            {
                subscription.raise_OnNotificationRemovedByTagEvent(OwnSession, "tag" + i);
            }

            Assert.False(controller.IsNotificationRevoked("tag0"));
            Assert.True(controller.IsNotificationRevoked("tag11"));
        }

        [Fact]
        public void TheLastTenRevocationsAreKept()
        {
            var subscription = Subscription();
            var controller = new RevokedUiNotificationController(subscription);

            for (var i = 0; i < 11; i++)
            {
                subscription.raise_OnNotificationRemovedByTagEvent(OwnSession, "tag" + i);
            }

            Assert.False(controller.IsNotificationRevoked("tag0"));
            Assert.True(controller.IsNotificationRevoked("tag1"));
        }
    }
}
