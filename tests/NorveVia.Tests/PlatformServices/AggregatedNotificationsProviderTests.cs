using System;
using System.Threading;
using NorveVia.UI.Platform.Services.NotificationCenter;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    /// <summary>The merged notification list reads its sources while a source changes on another thread.</summary>
    public class AggregatedNotificationsProviderTests
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

        [Fact]
        public void AReadOfTheMergedListAndASourcesInvalidationOnAnotherThreadBothFinish()
        {
            var first = new Source();
            var second = new Source();
            var readerInside = new ManualResetEventSlim();
            var invalidatorInside = new ManualResetEventSlim();
            second.OnChanged += (s, e) => { invalidatorInside.Set(); readerInside.Wait(Timeout); };
            var aggregated = new AggregatedNotificationsProvider(new IUiNotificationsProvider[] { first, second });
            aggregated.OnChanged += (s, e) => { };
            first.Reading = () => { readerInside.Set(); invalidatorInside.Wait(Timeout); };

            var reader = StartBackground(() => _ = aggregated.Notifications);
            var invalidator = StartBackground(second.Invalidate);

            Assert.True(reader.Join(Timeout + Timeout) && invalidator.Join(Timeout + Timeout));
        }

        private static Thread StartBackground(ThreadStart action)
        {
            var thread = new Thread(action) { IsBackground = true };
            thread.Start();
            return thread;
        }

        private sealed class Source : BaseNotificationsProvider
        {
            public Action Reading { get; set; }

            public void Invalidate() => InvalidateNotifications();

            protected override NotificationGroup[] GetNotifications()
            {
                Reading?.Invoke();
                return Array.Empty<NotificationGroup>();
            }

            protected override void StartListenNotifications()
            {
            }

            protected override void StopListenNotifications()
            {
            }
        }
    }
}
