/*
 * Navigation entry points for Kart's settings: each method shows one settings page type in the
 * main window through NavigationInMainWindow.ShowInMainWindow. The navigator is held lazily, so it
 * is resolved on the first page request rather than at construction. Only the blocked-items page
 * receives a parameter, which names the tab to open.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kart.UI.Settings.View;
using NorveVia.Kart.UI.Settings.View.BlockedItems;
using NorveVia.Kart.UI.Settings.View.Exclusions;
using NorveVia.Kart.UI.Settings.View.ExploitPrevention;
using NorveVia.Kart.UI.Settings.View.Notifications;
using NorveVia.Kart.UI.Settings.View.PasswordProtection;
using NorveVia.Kart.UI.Settings.View.Proxy;
using NorveVia.Kart.UI.Settings.View.RemediationEngine;
using NorveVia.Kart.UI.Settings.View.SettingsControl;
using NorveVia.Kart.UI.Settings.View.SharedFolders;
using NorveVia.Kart.UI.Settings.View.TypeObjects;
using NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Settings.Services;

public sealed class SettingsViewLauncher
{
    private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

    public SettingsViewLauncher(Lazy<NavigationInMainWindow> navigationInMainWindow)
    {
        _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
    }

    /// <summary>
    /// Opens the general settings page; the other methods differ only in the page type they show.
    /// </summary>
    public void ShowSettingsPage() => _navigationInMainWindow.Value.ShowInMainWindow<SettingsPage>();

    public void ShowTypeObjectsSettingsPage() =>
        _navigationInMainWindow.Value.ShowInMainWindow<TypeObjectsSettingsPage>();

    public void ShowSharedFoldersSettingsPage() =>
        _navigationInMainWindow.Value.ShowInMainWindow<SharedFoldersSettingsPage>();

    public void ShowRemediationSettingsPage() =>
        _navigationInMainWindow.Value.ShowInMainWindow<RemediationEngineSettingsPage>();

    public void ShowPasswordProtectionSettingsPage() =>
        _navigationInMainWindow.Value.ShowInMainWindow<PasswordProtectionSettingsPage>();

    public void ShowProxySettingsPage() => _navigationInMainWindow.Value.ShowInMainWindow<ProxySettingsPage>();

    public void ShowExclusionsSettingsPage() => _navigationInMainWindow.Value.ShowInMainWindow<ExclusionsSettingsPage>();

    /// <summary>
    /// The key "SelectedTabParameter" must match the one BlockedItemsSettingsPage extracts in
    /// OnNavigatedTo. If either side changes alone, extraction fails and the page selects no tab
    /// itself. For example, passing BlockedMachines makes that page select its BlockedMachinesTab
    /// once it has loaded.
    /// </summary>
    public void ShowBlockedItemsSettingsPage(BlockedItemsSettingsViewModel.SelectedTab selectedTab) =>
        _navigationInMainWindow.Value.ShowInMainWindow<BlockedItemsSettingsPage>(new Dictionary<string, object>
            { { "SelectedTabParameter", selectedTab } });

    public void ShowNotificationsSettingsPage() =>
        _navigationInMainWindow.Value.ShowInMainWindow<NotificationsSettingsPage>();

    /// <summary>
    /// Shows KartSettingsControlPage, a different page type from SettingsPage above.
    /// </summary>
    public void ShowSettingsControlPage() => _navigationInMainWindow.Value.ShowInMainWindow<KartSettingsControlPage>();

    public void ShowExploitPreventionSettingsPage() =>
        _navigationInMainWindow.Value.ShowInMainWindow<ExploitPreventionSettingsPage>();
}
