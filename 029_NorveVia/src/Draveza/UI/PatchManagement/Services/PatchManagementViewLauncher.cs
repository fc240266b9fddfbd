/*
 * Sends patch-management view requests to one of two lazily held services: PatchManagementTile
 * goes through the other-features launcher, and the other three views open through main-window
 * navigation. Neither service's Value is read at construction, so each is resolved only when a
 * Show method first needs it.
 */
using System;
using NorveVia.Kis.UI.PatchManagement.UpdateList.View;
using NorveVia.Kis.UI.PerformanceTools.View.Tiles;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.Settings.View.Protection.PatchManagement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Kis.UI.PatchManagement.Services;

namespace NorveVia.Kis.UI.PatchManagement.Services;

public sealed class PatchManagementViewLauncher : IPatchManagementViewLauncher
{
    /// <summary>
    /// Held as Lazy, so the navigation service is resolved on first use, not when this launcher is
    /// built.
    /// </summary>
    private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    private readonly Lazy<IOtherFeaturesViewLauncher> _otherFeaturesViewLauncher;
        
    public PatchManagementViewLauncher(
        Lazy<NavigationInMainWindow> navigationInMainWindow,
        Lazy<IOtherFeaturesViewLauncher> otherFeaturesViewLauncher)
    {
        Guard.ArgumentIsNotNull(navigationInMainWindow, null, nameof(navigationInMainWindow));
        Guard.ArgumentIsNotNull(otherFeaturesViewLauncher, null, nameof(otherFeaturesViewLauncher));
            
        _navigationInMainWindow = navigationInMainWindow;
        _otherFeaturesViewLauncher = otherFeaturesViewLauncher;
    }

    public void ShowThirdPartyUpdateScan()
    {
        // Goes through the other-features launcher as a performance tile instead of main-window
        // navigation.
        _otherFeaturesViewLauncher.Value.ShowPerformanceTile<PatchManagementTile>();
    }

    public void ShowThirdPartyUpdates()
    {
        _navigationInMainWindow.Value.ShowInMainWindow<ThirdPartyUpdateListView>();
    }
        
    public void ShowThirdPartyUpdateSettings()
    {
        _navigationInMainWindow.Value.ShowInMainWindow<PatchManagementSettingsView>();
    }

    /// <summary>
    /// ConfirmationSettingsControl.CreateNavigationParameter wraps the given view model, and the
    /// result is passed to the exclusions page as its navigation parameter.
    /// </summary>
    public void ShowThirdPartyUpdateExclusions(IDefferedChangesViewModel defferedChangesViewModel) => _navigationInMainWindow.Value
        .ShowInMainWindow<ThirdPartyUpdateExclusionsListPage>(
            ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel));
}
