/*
 * Menu that a selection service can drive. It exposes the Prism region navigation service, its
 * main and footer navigation items, and calls to select one item or clear the selection.
 */
using System.Collections.Generic;
using Prism.Regions;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection
{
    public interface ISelectionMenuItemObserver
    {
        IRegionNavigationService RegionNavigationService { get; }

        ICollection<INavigationItem> Items { get; }

        ICollection<INavigationItem> FooterItems { get; }

        void SelectItem(INavigationItem menuItem);

        void ResetSelection();
    }
}
