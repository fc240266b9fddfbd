/*
 * Interaction object that carries the number of applications that were added.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications {
    public class ApplicationsWereAddedNotification : InteractionObject {
        public int ApplicationsCount { get; set; }
    }
}
