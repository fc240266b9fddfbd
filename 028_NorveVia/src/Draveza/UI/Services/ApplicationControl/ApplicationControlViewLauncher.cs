using System;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.ApplicationControl.View;
using NorveVia.Kis.UI.ApplicationControl.View.ApplicationActivity;
using NorveVia.Kis.UI.ApplicationControl.View.ApplicationManager;
using NorveVia.Kis.UI.ApplicationControl.View.ApplicationRulesEdit;
using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.NetworkMonitor.View;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Settings.View.Protection.ApplicationControl;
using NorveVia.Platform.UI.Settings.View.Protection.Firewall;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;
using HipsSettings = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings;

namespace NorveVia.Kis.UI.Services.ApplicationControl;

/// <summary>
/// Opens the application control views: the settings page in the main window, the other views as
/// windows. Each window opens with its view as the container resolves it: the request's values
/// (application id, connection, rule, display mode, resource id) are not handed to its view model
/// yet. The two group editors have no view, so they are not supported.
/// </summary>
public sealed class ApplicationControlViewLauncher : IApplicationControlViewLauncher
{
    private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    private readonly WindowLauncher _windowLauncher;

    public ApplicationControlViewLauncher(Lazy<NavigationInMainWindow> navigationInMainWindow, WindowLauncher windowLauncher)
    {
        _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
        _windowLauncher = Guard.EnsureArgumentIsNotNull(windowLauncher);
    }

    public void ShowApplicationControlSettings() =>
        _navigationInMainWindow.Value.ShowInMainWindow<ApplicationControlSettingsPage>();

    public void ShowApplicationManagerWindow(ApplicationManagerDisplayMode displayMode = ApplicationManagerDisplayMode.AllApplications) =>
        _windowLauncher.ShowWindow<ApplicationRestrictionsWindow>();

    public void ShowApplicationRunSequence(ulong processId, ProcessTree processTree) =>
        _windowLauncher.ShowWindow<ApplicationExecuteChainView>();

    public void ShowEditApplicationNetworkRule(FirewallAlertData data, Action onSettingsAppliedAction) =>
        _windowLauncher.ShowWindow<ApplicationRulesEditNetworkRuleDialog>();

    public void ShowEditApplicationNetworkRule(IApplicationControlSession appControlSession, ulong applicationId, string applicationName) =>
        _windowLauncher.ShowWindow<ApplicationRulesEditNetworkRuleDialog>();

    public void ShowEditApplicationNetworkRule(IApplicationControlSession appControlSession, ConnectionViewModel connectionViewModel) =>
        _windowLauncher.ShowWindow<ApplicationRulesEditNetworkRuleDialog>();

    public void ShowEditApplicationNetworkRule(IApplicationControlSession appControlSession, ApplicationFirewallRuleOverFacade rule) =>
        _windowLauncher.ShowWindow<ApplicationRulesEditNetworkRuleDialog>();

    public void ShowFirewallApplicationRules() =>
        _windowLauncher.ShowWindow<ApplicationFirewallRulesWindow>();

    public void ShowFirewallApplicationRules(Application application) =>
        _windowLauncher.ShowWindow<ApplicationFirewallRulesWindow>();

    public void ShowFirewallApplicationRules(ulong applicationId) =>
        _windowLauncher.ShowWindow<ApplicationFirewallRulesWindow>();

    public void ShowFirewallPaсketRules() =>
        _windowLauncher.ShowWindow<FirewallPacketRulesWindow>();

    public void ShowFirewallPaсketRules(ConnectionViewModel connection) =>
        _windowLauncher.ShowWindow<FirewallPacketRulesWindow>();

    public void ShowManageNetworks() =>
        _windowLauncher.ShowWindow<FirewallNetworks>();

    public void ShowResourcesManagerWindow(uint selectedResourceId = 0) =>
        _windowLauncher.ShowWindow<ResourcesManagerWindow>();

    public void ShowSetStartAllowPermissionErrorDialog(SetStartAllowPermissionResult setStartAllowPermissionResult)
    {
        Guard.ArgumentIsNotNull(setStartAllowPermissionResult);
        var viewModel = new SetStartAllowPermissionErrorViewModel();
        viewModel.UpdateTransactionStatistics(setStartAllowPermissionResult);
        _windowLauncher.ShowDialog<SetStartAllowPermissionErrorDialog, SetStartAllowPermissionErrorViewModel>(() => viewModel);
    }

    public void ShowSystemMonitor() =>
        _windowLauncher.ShowWindow<NetworkMonitorWindow>();

    public bool TryShowApplicationRulesEdit(ulong applicationId)
    {
        _windowLauncher.ShowWindow<ApplicationRulesEditView>();
        return true;
    }

    public bool TryShowFirewallApplicationRules(ulong applicationId)
    {
        _windowLauncher.ShowWindow<ApplicationFirewallRulesWindow>();
        return true;
    }

    public void ShowEditUncategorizedApplicationGroupWindow(ICommitableConfigurableValue<HipsSettings> settings, bool isReadOnly) =>
        throw new NotSupportedException();

    public void ShowEditUnknownApplicationGroupWindow(ICommitableConfigurableValue<HipsSettings> settings, bool isReadOnly) =>
        throw new NotSupportedException();
}
