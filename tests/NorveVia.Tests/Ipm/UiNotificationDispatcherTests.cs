using System;
using System.Collections.Concurrent;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.SystemInfo;
using Xunit;

namespace NorveVia.Tests.Ipm
{
    /// <summary>
    /// The UI notification queue's dispatch loop: a notification that fails to show does not stop
    /// the ones that come after it.
    /// </summary>
    public unsafe class UiNotificationDispatcherTests
    {
        private sealed class Queue : IUINotificationQueue
        {
            private readonly ConcurrentQueue<UINotificationData> _items = new();

            public void Push(UINotificationData notification) => _items.Enqueue(notification);

            public ResultCode Pop(NotificationUIState uiState, out UINotificationData notification, out IUnknownInterface ipmContent)
            {
                ipmContent = null;
                return _items.TryDequeue(out notification) ? ResultCode.sOk : ResultCode.eNotFound;
            }

            public uint GetQueueSize(ulong guiId) => (uint)_items.Count;

            public T QueryInterface<T>() => default;

            public void Dispose()
            {
            }
        }

        /// <summary>The first notification fails to show; every later one is shown.</summary>
        private sealed class Controller : IContentController
        {
            public BlockingCollection<UINotificationData> Received { get; } = new();

            public void Process(UINotificationData data, IUnknownInterface ipmContent)
            {
                Received.Add(data);
                if (Received.Count == 1)
                {
                    throw new InvalidOperationException("The content could not be shown");
                }
            }
        }

        private sealed class UiState : IUiNotificationStateProvider
        {
            public NotificationUIState GetNotificationState() => null;
        }

        private sealed class ActiveSession : ISessionProvider
        {
            public bool IsSessionActive => true;

            public event Action OnActivateSession { add { } remove { } }
        }

        [Fact]
        public void ANotificationThatFailsToShowDoesNotStopTheLaterOnes()
        {
            // The records stay allocated: the dispatch thread outlives the test.
            var first = new UINotificationData(new ZeroedStructHolder(32));
            var second = new UINotificationData(new ZeroedStructHolder(32));
            var queue = new Queue();
            var subscription = new UINotificationQueueEventsSubscription(null, null);
            var controller = new Controller();
            queue.Push(first);

            _ = new UiNotificationDispatcher(queue, subscription, controller, new UiState(), new ActiveSession());

            Assert.True(controller.Received.TryTake(out var failed, TimeSpan.FromSeconds(10)));
            Assert.Same(first, failed);

            queue.Push(second);
            subscription.raise_OnNotificationReadyEvent();

            Assert.True(controller.Received.TryTake(out var shown, TimeSpan.FromSeconds(10)));
            Assert.Same(second, shown);
        }
    }
}
