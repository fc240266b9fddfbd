using System;
using System.Reflection;
using System.Runtime.InteropServices;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class NotificationActionProviderTests
    {
        private sealed class Holder : IStructHolder
        {
            private IntPtr m_buffer = Marshal.AllocHGlobal(32);

            public Holder()
            {
                for (int i = 0; i < 32; i += 8)
                    Marshal.WriteInt64(m_buffer, i, 0);
            }

            public unsafe void* GetValue() => (void*)m_buffer;

            public void Dispose()
            {
                Marshal.FreeHGlobal(m_buffer);
                m_buffer = IntPtr.Zero;
            }
        }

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
            using var holder = new Holder();
            var provider = new NotificationActionProvider(new ICommandsProvider[]
            {
                new RemoteCommandsProvider(DispatchProxy.Create<IActionsExecuter, Executor>(), () => null, () => null),
            });

            Assert.NotNull(provider.GetCommand(actionId, new Notification(holder), out var isWebBrowserAction));
            Assert.False(isWebBrowserAction);
        }
    }
}
