/*
 * Builds the main-menu item list for this product. Five fixed navigation items are added in a set
 * order, and the remote-access VPN item is appended only when it reports itself available.
 * Availability is checked once, in the constructor.
 */
using NorveVia.Kes.UI.Services.RaVpn;
using NorveVia.Kis.UI.MainWindow.Kes.MainMenu;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.MainWindow.Kes.Services;

internal class KesMenuItemsProvider : MenuItemsProvider
{
    public KesMenuItemsProvider(
        DashboardItem dashboardItem,
        ProtectionItem protectionItem,
        UpdaterItem updaterItem,
        TasksItem tasksItem,
        LicenseItem licenseItem,
        RaVpnItem raVpnItem)
    {
        // All six items are checked before the list is filled.
        Guard.ArgumentIsNotNull(dashboardItem);
        Guard.ArgumentIsNotNull(protectionItem);
        Guard.ArgumentIsNotNull(updaterItem);
        Guard.ArgumentIsNotNull(tasksItem);
        Guard.ArgumentIsNotNull(licenseItem);
        Guard.ArgumentIsNotNull(raVpnItem);

        // The order here is the order of the menu list, from dashboard to license.
        MenuNavigationItems.AddRange(
        [
            dashboardItem,
            protectionItem,
            updaterItem,
            tasksItem,
            licenseItem,
        ]);

        // When unavailable, the VPN item is left out entirely rather than added in a disabled
        // state.
        if (raVpnItem.IsAvailable)
        {
            MenuNavigationItems.Add(raVpnItem);
        }
    }
}
