/*
 * Shows, replaces and removes toasts for one application id, using a notifier created for that id
 * and the shared notification history. ShowToast renders the data to XML. SendToast then builds
 * the toast, sets expiry, tag, group and popup suppression, and wraps it in a ToastController
 * before showing it. SendToast returns null if the XML can't be loaded. RemoveToast finds the tag
 * in the history and removes it from each group where it appears. A failure increments a counter
 * shared by all instances; once the counter reaches the limit, every later removal is skipped.
 * UpdateToast is a remove followed by a show.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;

namespace NorveVia.UI.Platform.Toasts
{
    public sealed class WinAppNotificationQueueManager
    {
        private readonly string _applicationId;
        private readonly IToastNotifier _toastNotifier;
        /// <summary>
        /// Static, so a removal failure in any instance stops removals in all of them; nothing here
        /// resets it.
        /// </summary>
        private static int _removeErrorCounter;
        /// <summary>
        /// With a limit of 1, the first failed history read or removal disables RemoveToast.
        /// </summary>
        private const int RemoveErrorCountBeforeStopTrying = 1;

        public static WinAppNotificationQueueManager CreateNotificationQueueManager(string applicationId)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(applicationId, null, nameof(applicationId));

            try
            {
                return new WinAppNotificationQueueManager(applicationId);
            }
            catch (Exception)
            {
                // Logs the id, then rethrows the same exception with its stack trace intact.
                ToastTracer.TraceError("Cannot create ToastNotifier, for applicationId = '" + applicationId + "'");
                throw;
            }
        }

        private WinAppNotificationQueueManager(string applicationId)
        {
            _applicationId = applicationId;

            ToastTracer.TraceInformation("Create ToastFactory with appUserModelId = " + applicationId);

            _toastNotifier = new CoreToastNotifier(_applicationId);
        }

        public ToastController ShowToast(XmlPayloadToastDataBase toastNotification)
        {
            string toastXml = toastNotification.GetToastPayload();
            ToastTracer.TraceDebug("Toast xml: " + toastXml);

            return SendToast(toastXml, toastNotification.Tag, toastNotification.Group, toastNotification.SuppressPopup,
                             toastNotification.ExpirationTime);
        }

        public void RemoveToast(string tag)
        {
            ToastTracer.TraceDebug("RemoveToast: Tag='" + tag + "'");
            // Null, empty or whitespace tags are ignored without touching the history.
            if (string.IsNullOrWhiteSpace(tag))
            {
                return;
            }

            if (_removeErrorCounter >= RemoveErrorCountBeforeStopTrying)
            {
                ToastTracer.TraceWarning($"Cannot remove toast Tag='{tag}'. That will not work until clear all notification in Windows Notification Center. (exceeded the threshold of errors ({_removeErrorCounter}))");

                return;
            }

            try
            {
                List<IToastNotification> toastsFromHistory = GetToastsInActionCenter();
                IToastNotificationHistory history = GetToastNotificationHistory();

                ToastTracer.TraceInformation("Received toasts history with {0} toasts: [{1}]", toastsFromHistory.Count, string.Join(";", toastsFromHistory.Select(t => "Tag=" + t.Tag + ", Group=" + t.Group)));

                // Uses an exact, case-sensitive tag match, and the tag is removed from every group
                // it appears in. The query is lazy and runs twice, once for Any and once for
                // ForEach.
                IEnumerable<string> groups = toastsFromHistory.Where(t => string.Equals(t.Tag, tag)).Select(t => t.Group);
                if (groups.Any())
                {
                    groups.ForEach(groupName => history.Remove(tag, groupName, _applicationId));
                }
                else
                {
                    ToastTracer.TraceWarning("Try to remove not exist toast tag='" + tag + "'");
                }
            }
            catch (Exception)
            {
                // The exception is swallowed after counting, so UpdateToast still goes on to show
                // the new toast.
                _removeErrorCounter++;
                ToastTracer.TraceError("Error getting toast history for applicationId {0}, Error counter = {1}", _applicationId, _removeErrorCounter);
            }
        }

        public ToastController UpdateToast(XmlPayloadToastDataBase toastData)
        {
            // The new toast is shown even if removal is skipped or fails.
            RemoveToast(toastData.Tag);

            return ShowToast(toastData);
        }

        public List<IToastNotification> GetToastsInActionCenter()
        {
            return GetToastNotificationHistory().GetHistory(_applicationId).ToList();
        }

        private IToastNotificationHistory GetToastNotificationHistory()
        {
            return ToastNotificationHistoryWrapper.Instance.Value;
        }

        private ToastController SendToast(string toastXml, string tag, string group, bool isGhost, DateTimeOffset expirationTime)
        {
            ToastNotificationWrapper toast = null;

            try
            {
                toast = new ToastNotificationWrapper(toastXml);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // Only a COMException is handled here; in that case the caller gets null instead
                // of a controller.
                ToastTracer.TraceError("Failed to create toast from: " + toastXml);

                return null;
            }

            // A real expiry is passed to Windows. MinValue or MaxValue means no expiry, so the
            // toast instead removes itself from the history by tag when dismissed.
            if (expirationTime != DateTimeOffset.MinValue && expirationTime != DateTimeOffset.MaxValue)
            {
                toast.ExpirationTime = expirationTime;
            }
            else
            {
                // Self-removal needs a tag, so one is generated: the first 16 of a GUID's 32 hex
                // digits.
                if (string.IsNullOrEmpty(tag))
                {
                    // A tag holds at most 16 characters before Windows 10 1703.
                    tag = Guid.NewGuid().ToString("N").Substring(0, 16);
                }

                // The closure captures the tag, which may have been generated above and is
                // assigned to the toast below, so RemoveToast can find this toast.
                toast.Dismissed += (sender, args) => RemoveToast(tag);
            }

            if (!string.IsNullOrEmpty(tag))
            {
                toast.Tag = tag;
            }

            if (!string.IsNullOrEmpty(group))
            {
                toast.Group = group;
            }

            toast.SuppressPopup = isGhost;

            // The controller subscribes to the toast's events before Show is called.
            var toastController = new ToastController(_toastNotifier, toast);

            ToastTracer.TraceInformation("Send toast to notifier");
            _toastNotifier.Show(toast);

            return toastController;
        }
    }
}
