/*
 * Internal abstraction over an application's notification history: list toasts or tags, and remove
 * by tag and group.
 */
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop
{
    internal interface IToastNotificationHistory
    {
        void Remove(string tag, string group, string applicationId);
        IEnumerable<IToastNotification> GetHistory(string applicationId);
        IEnumerable<string> GetHistoryTags(string applicationId);
    }
}
