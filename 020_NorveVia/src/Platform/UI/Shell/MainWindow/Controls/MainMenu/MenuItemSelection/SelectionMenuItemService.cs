using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls;
using Prism.Regions;

namespace NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection
{
    /// <summary>
    /// Selects the menu item whose page (registered in <see cref="MenuPanelViewsController"/>) the
    /// menu's region shows, and clears the selection for the pages registered to reset it.
    /// </summary>
    public sealed class SelectionMenuItemService : ISelectionMenuItemService
    {
        private readonly MenuPanelViewsController _menuPanelViewsController;
        private readonly List<ISelectionMenuItemObserver> _observers = new List<ISelectionMenuItemObserver>();

        public SelectionMenuItemService(MenuPanelViewsController menuPanelViewsController)
        {
            _menuPanelViewsController = menuPanelViewsController.EnsureArgumentIsNotNull();
        }

        public void Register(ISelectionMenuItemObserver observer)
        {
            Guard.ArgumentIsNotNull(observer);
            if (_observers.Contains(observer))
            {
                return;
            }

            _observers.Add(observer);
            var navigationService = observer.RegionNavigationService;
            if (navigationService != null)
            {
                navigationService.Navigated += (sender, args) =>
                {
                    var activeView = navigationService.Region?.ActiveViews.FirstOrDefault();
                    if (activeView != null)
                    {
                        ViewChanged(activeView.GetType());
                    }
                };
            }

            // The main window opens on the dashboard, so its item starts selected.
            var dashboardItem = FindItem(observer, _menuPanelViewsController.DashboardItemType);
            if (dashboardItem != null)
            {
                observer.SelectItem(dashboardItem);
            }
        }

        public void ViewChanged(Type changedView)
        {
            Guard.ArgumentIsNotNull(changedView);
            var viewName = changedView.FullName;
            var menuItemTypes = _menuPanelViewsController.GetMenuItemTypes(viewName).ToList();
            foreach (var observer in _observers)
            {
                var item = menuItemTypes.Select(t => FindItem(observer, t)).FirstOrDefault(i => i != null);
                if (item != null)
                {
                    observer.SelectItem(item);
                }
                else if (_menuPanelViewsController.IsResetMenuItemSelectionView(viewName))
                {
                    observer.ResetSelection();
                }
            }
        }

        private static INavigationItem FindItem(ISelectionMenuItemObserver observer, Type menuItemType)
        {
            if (menuItemType == null)
            {
                return null;
            }

            return (observer.Items ?? Enumerable.Empty<INavigationItem>())
                .Concat(observer.FooterItems ?? Enumerable.Empty<INavigationItem>())
                .FirstOrDefault(i => i.GetType() == menuItemType);
        }
    }
}
