using System;
using System.Reflection;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class NotificationActionProviderTests
    {
        public class Executor : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                targetMethod.ReturnType == typeof(bool) ? true : null;
        }

        [Theory]
        [InlineData(ActionId.IgnoreIdentityShield)]
        [InlineData(ActionId.DoNotIgnoreIdentityShieldAnnounce)]
        public void TheIdentityShieldAnnouncementIsIgnoredAndUnignoredByTheProduct(ActionId actionId)
        {
            using var holder = new ZeroedStructHolder(32);
            var provider = new NotificationActionProvider(new ICommandsProvider[]
            {
                new RemoteCommandsProvider(DispatchProxy.Create<IActionsExecuter, Executor>(), () => null, () => null),
            });

            Assert.NotNull(provider.GetCommand(actionId, new Notification(holder), out var isWebBrowserAction));
            Assert.False(isWebBrowserAction);
        }

        [Fact]
        public void AnIdWithNoPayloadMappingReportsNoDataType()
        {
            Assert.False(NotificationsHelpers.TryGetDataType(NotificationId.RateApplication, out var dataType));
            Assert.Null(dataType);
        }
    }
}
