/*
 * Interaction object that carries an unsigned count of applications affected by a cleanup.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications {
    public class CleanupNotification : InteractionObject {
        public uint ApplicationsCount { get; set; }
    }
}
