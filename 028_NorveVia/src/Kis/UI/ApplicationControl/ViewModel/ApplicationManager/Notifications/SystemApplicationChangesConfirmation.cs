using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications {
    /// <summary>
    /// Asks the user to confirm changes that affect this many system applications.
    /// </summary>
    public sealed class SystemApplicationChangesConfirmation : ConfirmationObject {
        public SystemApplicationChangesConfirmation (int applicationsCount) => ApplicationsCount = applicationsCount;


        public int ApplicationsCount { get; private set; }
    }
}
