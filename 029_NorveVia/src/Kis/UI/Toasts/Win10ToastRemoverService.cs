/*
 * Removes Windows toasts when balloons are removed by tag and when the read state of news changes.
 * The constructor subscribes to both events. Each removal turns its tag into the decimal string of
 * its CRC32 hash and passes that string to the toast queue wrapper on a background task.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Toasts;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Toasts
{
    public sealed class Win10ToastRemoverService
    {
        private readonly BalloonQueueEventsSubscription _balloonQueueEventsSubscription;
        private readonly IpmNewsProvider _ipmNewsProvider;
        private readonly IWinToastQueueWrapper _win10ToastFactory;

        public Win10ToastRemoverService(BalloonQueueEventsSubscription balloonQueueEventsSubscription, IWinToastQueueWrapper win10ToastFactory, IpmNewsProvider ipmNewsProvider, Func<IIdentityProvider> identityProvider)
        {
            Guard.ArgumentIsNotNull(balloonQueueEventsSubscription, null, nameof(balloonQueueEventsSubscription));
            Guard.ArgumentIsNotNull(win10ToastFactory, null, nameof(win10ToastFactory));
            Guard.ArgumentIsNotNull(ipmNewsProvider, null, nameof(ipmNewsProvider));
            Guard.ArgumentIsNotNull(identityProvider, null, nameof(identityProvider));

            // The identity provider is called only on the first read-state change; the SID it
            // returns is cached and reused for every later change.
            var userId = new Lazy<string>(() => identityProvider().CurrentUserSid);
            _balloonQueueEventsSubscription = balloonQueueEventsSubscription;
            _win10ToastFactory = win10ToastFactory;
            _ipmNewsProvider = ipmNewsProvider;
            _balloonQueueEventsSubscription.OnBalloonsRemovedByTagEvent += RemoveToast;
            _ipmNewsProvider.ReadStateChanged += (a, b) => RemoveNewsToast(userId.Value);
        }

        private void RemoveToast(string tag)
        {
            // Hashing and removal run on a task, so the event raiser does not wait for the
            // removal, and any exception stays in the task instead of reaching the raiser.
            Task.Factory.StartNew(() =>
            {
                var hash = Crc32.ComputeHash(tag).ToString();
                ToastTracer.TraceInformation("Request to remove toast: tag = {0}, hash= {1}", tag, hash);
                _win10ToastFactory.RemoveWinToast(hash);
            });
        }

        private void RemoveNewsToast(string userId)
        {
            // Builds one tag per user: a userId of "X" gives "HasUnreadNewsToastX", which
            // RemoveToast then hashes like any other tag.
            RemoveToast("HasUnreadNewsToast" + userId);
        }
    }
}
