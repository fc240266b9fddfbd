/*
 * Interaction object that carries the count, former path and root group, and common-ancestor flag
 * of moved applications.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications {
    public class ApplicationsWereMovedNotification : InteractionObject {
        public int ApplicationsCount { get; set; }

        public string OldPathFromRoot { get; set; }

        public string OldRootGroupName { get; set; }

        public bool ApplicationsHasCommonAncestor { get; set; }
    }
}
