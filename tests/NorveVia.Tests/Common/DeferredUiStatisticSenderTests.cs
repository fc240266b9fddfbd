using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Statistics;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// 001's deferred UI statistics: events sent before the real sender is resolved are kept and
    /// replayed to it in order, later ones go straight to it, and every call answers Ok.
    /// </summary>
    public class DeferredUiStatisticSenderTests
    {
        private sealed class Sink : IUiStatistics
        {
            public ConcurrentQueue<string> Events { get; } = new ConcurrentQueue<string>();

            public bool IsDisposed { get; private set; }

            public ResultCode PageNavigationEvent(string fullName) => Add("page " + fullName);
            public ResultCode ClickEvent(string fullName) => Add("click " + fullName);
            public ResultCode AlertEvent(AlertInfo info, IList<byte> data) => Add("alert");
            public ResultCode SettingChangedEvent(string name, object from, object to) => Add($"setting {name} {from}>{to}");
            public ResultCode NotificationEvent(uint notificationId, IList<byte> data) => Add("notification " + notificationId);
            public T QueryInterface<T>() => throw new NotSupportedException();
            public void Dispose() => IsDisposed = true;

            private ResultCode Add(string name)
            {
                Events.Enqueue(name);
                return ResultCode.UiStatisticsDisabled;
            }
        }

        [Fact]
        public void EventsBeforeTheSenderArrivesAreReplayedInOrderAndLaterOnesGoStraightToIt()
        {
            var sink = new Sink();
            using var gate = new ManualResetEventSlim();
            var container = new UnityContainer();
            container.RegisterType<IUiStatistics>(_ =>
            {
                gate.Wait();
                return sink;
            });
            var sender = new DeferredUiStatisticSender(new DeferredService<IUiStatistics>(container));

            Assert.Equal(ResultCode.sOk, sender.ClickEvent("Buy"));
            Assert.Equal(ResultCode.sOk, sender.SettingChangedEvent("Sound", 1, 2));
            Assert.Equal(ResultCode.sOk, sender.NotificationEvent(7, new byte[0]));
            Assert.Empty(sink.Events);

            gate.Set();
            Assert.True(SpinWait.SpinUntil(() => sink.Events.Count == 3, TimeSpan.FromSeconds(5)));
            Assert.Equal(ResultCode.sOk, sender.PageNavigationEvent("Main"));

            Assert.Equal(new[] { "click Buy", "setting Sound 1>2", "notification 7", "page Main" }, sink.Events.ToArray());
            sender.Dispose();
            Assert.True(sink.IsDisposed);
        }

        [Fact]
        public void ASenderThatArrivesAfterDisposeIsDisposed()
        {
            var sink = new Sink();
            using var gate = new ManualResetEventSlim();
            var container = new UnityContainer();
            container.RegisterType<IUiStatistics>(_ =>
            {
                gate.Wait();
                return sink;
            });
            var sender = new DeferredUiStatisticSender(new DeferredService<IUiStatistics>(container));

            sender.Dispose();
            gate.Set();
            Assert.True(SpinWait.SpinUntil(() => sink.IsDisposed, TimeSpan.FromSeconds(5)));
        }
    }
}
