/*
 * Observers register here; ViewChanged passes the Type of the view that changed, for registered
 * menus to follow.
 */
using System;

namespace NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection
{
    public interface ISelectionMenuItemService
    {
        void Register(ISelectionMenuItemObserver observer);

        void ViewChanged(Type changedView);
    }
}
