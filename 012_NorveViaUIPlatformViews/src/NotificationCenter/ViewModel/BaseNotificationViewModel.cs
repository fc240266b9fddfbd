/*
 * Holds the id, severity and commands that every notification view model shares. Derived types
 * pass these through the constructor, which checks them and then stores them in properties that
 * only this class can set.
 */
namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    using Framework.Guards;
    using Framework.Mvvm;
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

    public abstract class BaseNotificationViewModel : BaseViewModel
    {
        protected BaseNotificationViewModel(
            string notificationId,
            NotificationSeverity severity,
            NotificationCommands commands)
        {
            // The id must contain non-whitespace text, the severity must be a defined enum value
            // and the commands must be non-null; if any check fails, construction stops before any
            // property is assigned.
            Guard.ArgumentIsNotNullOrWhiteSpace(notificationId, "notificationId must not be null or white space", nameof(notificationId));
            Guard.ArgumentIsValidEnum(severity, null, nameof(severity));
            Guard.ArgumentIsNotNull<NotificationCommands>(commands, null, nameof(commands));

            NotificationId = notificationId;
            Severity       = severity;
            Commands       = commands;
        }

        public string NotificationId { get; private set; }

        public NotificationSeverity Severity { get; private set; }

        public NotificationCommands Commands { get; private set; }
    }
}
