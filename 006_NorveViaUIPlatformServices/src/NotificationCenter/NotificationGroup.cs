/*
 * Groups notifications under one id and severity; the id must not be blank and the severity must
 * be a defined value.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.NotificationCenter
{
    public sealed class NotificationGroup
    {
        public NotificationGroup(string groupId, NotificationSeverity severity, Notification[] notifications)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(groupId);
            Guard.ArgumentIsValidEnum(severity);
            // An empty array is accepted, and the caller's array is kept by reference.
            Guard.ArgumentIsNotNull(notifications);

            GroupId = groupId;
            Severity = severity;
            Notifications = notifications;
        }

        public string GroupId { get; private set; }
        public NotificationSeverity Severity { get; private set; }
        public Notification[] Notifications { get; private set; }
    }
}
