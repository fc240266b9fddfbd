using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    /// <summary>
    /// Binds the main menu items to the pages they open (by the page type's full name), and keeps
    /// the pages and items that need special handling when the menu navigates.
    /// </summary>
    public sealed class MenuPanelViewsController
    {
        private readonly Dictionary<Type, string> _menuAwareViews = new Dictionary<Type, string>();
        private readonly Dictionary<Type, string> _footerMenuAwareViews = new Dictionary<Type, string>();
        private readonly HashSet<string> _resetMenuItemSelectionViews = new HashSet<string>();
        private readonly HashSet<Type> _deprecatedRewindRegionBackItems = new HashSet<Type>();
        private readonly HashSet<Type> _externalWindowNavigationItems = new HashSet<Type>();

        /// <summary> Menu item type of the dashboard, or null when none is registered. </summary>
        public Type DashboardItemType { get; private set; }

        public void RegisterDashboard(Type dashboardItemType)
            => DashboardItemType = dashboardItemType.EnsureArgumentIsNotNull();

        public void RegisterMenuAwareView(Type menuItemType, string viewName)
            => _menuAwareViews[menuItemType.EnsureArgumentIsNotNull()] = viewName.EnsureArgumentIsNotNull();

        /// <param name="notificationCategories">Notification category view models of the page; null for none. Nothing reads them yet.</param>
        public void RegisterFooterMenuAwareView(Type menuItemType, string viewName, Type[] notificationCategories)
            => _footerMenuAwareViews[menuItemType.EnsureArgumentIsNotNull()] = viewName.EnsureArgumentIsNotNull();

        public void RegisterResetMenuItemSelectionOnFirstLevelNavigationView(string viewName)
            => _resetMenuItemSelectionViews.Add(viewName.EnsureArgumentIsNotNull());

        public void RegisterDeprecatedRewindRegionBackNavigationView(Type menuItemType)
            => _deprecatedRewindRegionBackItems.Add(menuItemType.EnsureArgumentIsNotNull());

        public void RegisterExternalWindowNavigationView(Type menuItemType)
            => _externalWindowNavigationItems.Add(menuItemType.EnsureArgumentIsNotNull());

        public bool IsDeprecateRewindRegionBack(Type menuItemType)
            => _deprecatedRewindRegionBackItems.Contains(menuItemType);

        public bool IsExternalWindowNavigation(Type menuItemType)
            => _externalWindowNavigationItems.Contains(menuItemType);

        public bool IsResetMenuItemSelectionView(string viewName)
            => viewName != null && _resetMenuItemSelectionViews.Contains(viewName);

        /// <summary> Menu or footer item types whose page is the given view. </summary>
        public IEnumerable<Type> GetMenuItemTypes(string viewName)
            => _menuAwareViews.Concat(_footerMenuAwareViews).Where(p => p.Value == viewName).Select(p => p.Key).ToList();
    }
}
