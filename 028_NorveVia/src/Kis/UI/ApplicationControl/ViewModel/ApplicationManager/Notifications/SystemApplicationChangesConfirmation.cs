using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications {
    /// <summary>
    /// Asks the user to confirm changes that affect this many system applications.
    /// </summary>
    public sealed class SystemApplicationChangesConfirmation : ConfirmationObject {
        public SystemApplicationChangesConfirmation (int applicationsCount) => ApplicationsCount = applicationsCount;


        public int ApplicationsCount { get; private set; }

        /// <summary>
        /// The change to a system application that waits for the user: disabling its start, or committing its rules.
        /// </summary>
        public enum ConfirmationType
        {
            StartDisabled,
            Commit
        }

        public SystemApplicationChangesConfirmation(ConfirmationType type) => Type = type;

        public ConfirmationType Type { get; private set; }

        /// <summary>
        /// A new confirmation on every read, because a confirmation object holds its user's answer.
        /// </summary>
        public static SystemApplicationChangesConfirmation Commit => new SystemApplicationChangesConfirmation(ConfirmationType.Commit);
    }
}
