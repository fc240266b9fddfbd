/*
 * Wraps a notification queue manager created for the app's user model id, and runs show, update,
 * removal and Action Center queries under one lock. The controller of each shown or updated toast
 * is remembered by its tag in a queue that keeps only the three most recent. Removing a toast
 * first notifies the newest remembered controller for that tag, then asks the manager to remove
 * the toast. The lock and the queue are static, so every instance shares them.
 */
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Toasts;
using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.Toasts
{
    public sealed class WinToastQueueWrapper : IWinToastQueueWrapper
    {
        private readonly WinAppNotificationQueueManager _internalToastQueueManager;

        public WinToastQueueWrapper(IAppUserModelIdProvider appUserModelIdProvider)
        {
            Guard.ArgumentIsNotNull(appUserModelIdProvider, null, nameof(appUserModelIdProvider));
            // Each instance gets its own manager, built from the id read once at construction.
            _internalToastQueueManager = WinAppNotificationQueueManager.CreateNotificationQueueManager(appUserModelIdProvider.GetId());
        }

        private static readonly object _lockObj = new object();
        /// <summary>
        /// Holds tag/controller pairs, oldest first; entries are trimmed only by count, not when
        /// their toast is removed.
        /// </summary>
        private static readonly Queue<KeyValuePair<string, ToastController>> LastThreeShowedToasts = new Queue<KeyValuePair<string, ToastController>>();

        public IToastController ShowWinToast(XmlPayloadToastDataBase toastData)
        {
            lock (_lockObj)
            {
                var ret = ShowWinAppNotificationInternal(toastData);
                ToastTracer.TraceProcessingInformation(toastData, "Toast is shown", "");
                return ret;
            }
        }

        public IToastController UpdateWinToast(XmlPayloadToastDataBase toastData)
        {
            lock (_lockObj)
            {
                var ret = UpdateWinAppNotificationInternal(toastData);
                ToastTracer.TraceProcessingInformation(toastData, "Toast is updated", "");
                return ret;
            }
        }

        public void RemoveWinToast(string tag)
        {
            RemoveWinToastInternal(tag);
        }

        private IToastController ShowWinAppNotificationInternal(XmlPayloadToastDataBase toastData)
        {

            ToastController controller = _internalToastQueueManager.ShowToast(toastData);
            // When the manager returns null, null is passed back and nothing is stored, so the
            // queue stays unchanged.
            if (controller == null)
            {
                ToastTracer.TraceWarning("Null IToastController returned from ShowWinAppNotificationInternal");
                return null;
            }

            return CreateAndStoreController(toastData.Tag, controller);
        }

        private IToastController UpdateWinAppNotificationInternal(XmlPayloadToastDataBase toastData)
        {
            ToastController controller = _internalToastQueueManager.UpdateToast(toastData);
            if (controller == null)
            {
                ToastTracer.TraceWarning("Null IToastController returned from UpdateWinAppNotificationInternal");
                return null;
            }

            return CreateAndStoreController(toastData.Tag, controller);
        }

        private void RemoveWinToastInternal(string tag)
        {
            lock (_lockObj)
            {
                // The controller is told of the manual removal before the manager removes the
                // toast.
                TryDisableController(tag);
                _internalToastQueueManager.RemoveToast(tag);
                ToastTracer.TraceInformation("Toast (Tag " + tag + ") is removed");
            }
        }

        private void TryDisableController(string tag)
        {
            // LastOrDefault picks the newest pair with this tag. With no match it yields a default
            // pair whose Value is null, which the next check skips.
            var result = LastThreeShowedToasts.LastOrDefault(kv => string.Equals(kv.Key, tag));
            if (result.Value != null)
            {
                result.Value.ManuallyRemoved();
            }
        }

        public List<IToastNotification> GetToastsInActionCenter()
        {
            lock (_lockObj)
            {
                return _internalToastQueueManager.GetToastsInActionCenter();
            }
        }

        private IToastController CreateAndStoreController(string tag, ToastController controller)
        {
            ToastTracer.TraceInformation("Toast controller created");
            LastThreeShowedToasts.Enqueue(new KeyValuePair<string, ToastController>(tag, controller));
            int removeCount = 0;
            // Trims the queue to three entries. With three stored, a fourth enqueue drops the
            // oldest and gives removeCount 1; below the limit removeCount stays 0.
            while (LastThreeShowedToasts.Count > 3)
            {
                LastThreeShowedToasts.Dequeue();
                removeCount++;
            }

            ToastTracer.TraceInformation($"Removed {removeCount} toast controllers");

            return controller;
        }

    }
}
