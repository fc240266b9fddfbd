/*
 * Removes Windows toasts when the balloon queue reports that balloons were removed by tag.
 * StartListenRemoveBalloonEvents subscribes once, and each event queues a removal task on this
 * service's own LimitedTaskScheduler(4). The removal uses the CRC32 of the tag, written as
 * invariant-culture text, as the toast's tag.
 */
using System.Globalization;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Platform.Toasts;
using System.Threading.Tasks;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class Win10ToastRemoverService
    {
        public Win10ToastRemoverService(BalloonQueueEventsSubscription balloonQueueEventsSubscription,
            IWinToastQueueWrapper win10ToastFactory)
        {
            Guard.ArgumentIsNotNull(balloonQueueEventsSubscription, nameof(balloonQueueEventsSubscription));
            Guard.ArgumentIsNotNull(win10ToastFactory, nameof(win10ToastFactory));

            _balloonQueueEventsSubscription = balloonQueueEventsSubscription;
            _win10ToastFactory = win10ToastFactory;
        }

        public void StartListenRemoveBalloonEvents()
        {
            // CompareExchange swaps 0 to 1 atomically, so only the first call subscribes; repeated
            // or concurrent calls add no second handler. The handler is never removed.
            if (Interlocked.CompareExchange(ref _subscribed, 1, 0) == 0)
            {
                // The task returned by RemoveToastAsync is not observed here, so the event does
                // not wait for the removal to finish.
                _balloonQueueEventsSubscription.OnBalloonsRemovedByTagEvent += (tag) => RemoveToastAsync(tag);
            }
        }

        public System.Threading.Tasks.Task RemoveToastAsync(string tag)
        {
            var task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // Invariant culture keeps the number's text the same for a given tag whatever the
                // current locale is.
                var toastTag = Crc32.ComputeHash(tag).ToString(CultureInfo.InvariantCulture);
                ToastTracer.TraceInformation("Request to remove toast: tag = {0}, hash= {1}", tag, toastTag);
                _win10ToastFactory.RemoveWinToast(toastTag);
            }, CancellationToken.None, TaskCreationOptions.None, _taskScheduler);

            return task;
        }

        private readonly BalloonQueueEventsSubscription _balloonQueueEventsSubscription;
        private readonly IWinToastQueueWrapper _win10ToastFactory;
        private int _subscribed;

        private readonly TaskScheduler _taskScheduler = new LimitedTaskScheduler(4);
    }
}
