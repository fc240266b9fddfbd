/*
 * Immutable record of one notification: its id, severity, action ids and payload, all checked at
 * construction.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.NotificationCenter
{
    public sealed class Notification
    {
        public Notification(string notificationId, NotificationSeverity severity, string[] actionIds, object data)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(notificationId);
            Guard.ArgumentIsValidEnum(severity);
            // Severity must be a defined enum value. actionIds may be empty but not null, and the
            // array is stored by reference, not copied.
            Guard.ArgumentIsNotNull(actionIds);
            Guard.ArgumentIsNotNull(data);

            NotificationId = notificationId;
            Severity = severity;
            ActionIds = actionIds;
            Data = data;
        }

        public string NotificationId { get; private set; }
        public NotificationSeverity Severity { get; private set; }
        public string[] ActionIds { get; private set; }
        public object Data { get; private set; }
    }
}
