/*
 * Adapts the Windows ToastNotificationManager.History to IToastNotificationHistory behind one
 * lazily created shared instance. GetHistory wraps each returned toast in a
 * ToastNotificationWrapper and materializes the list. GetHistoryTags returns a lazy projection of
 * the tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Windows.Foundation.Collections;
using Windows.UI.Notifications;

namespace NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop
{
    internal sealed class ToastNotificationHistoryWrapper : IToastNotificationHistory
    {
        private readonly ToastNotificationHistory _history;

        /// <summary>
        /// Lazy's default thread-safe mode fetches the history once, on the first Value access,
        /// even when callers run concurrently.
        /// </summary>
        public static Lazy<ToastNotificationHistoryWrapper> Instance { get; } = new Lazy<ToastNotificationHistoryWrapper>(()=>new ToastNotificationHistoryWrapper());

        private ToastNotificationHistoryWrapper()
        {
            _history = ToastNotificationManager.History;
        }


        public IEnumerable<string> GetHistoryTags(string applicationId)
        {
            return _history.GetHistory(applicationId).Select(t => t.Tag);
        }

        #region Implementation of IToastNotificationHistory

        public IEnumerable<IToastNotification> GetHistory(string applicationId)
        {
            return _history.GetHistory(applicationId).Select(toast => new ToastNotificationWrapper(toast)).ToList();
        }

        public void Remove(string tag, string group, string applicationId)
        {
            _history.Remove(tag, group, applicationId);
        }

        #endregion
    }
}
