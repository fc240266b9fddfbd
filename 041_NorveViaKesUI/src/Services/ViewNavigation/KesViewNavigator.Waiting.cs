using System;
using System.Collections.Generic;
using NorveVia.Kes.UI.ExploitPrevention.Service;
using NorveVia.Kes.UI.Settings.ViewModel.Update;
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Kes.UI.Settings.Service;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Views.PathBrowsing.View;
using NorveVia.UI.Platform.Views.PathBrowsing.ViewModel;
using System.Windows.Controls;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Views.Quarantine.View;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Reporting.ViewModel.NewReports;
using NorveVia.Platform.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services;
using NorveVia.Kes.UI.Agreements.Ksn;
using NorveVia.Kes.UI.BehaviourDetection.Service;
using NorveVia.Kes.UI.Claim.View;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Migration.View;
using NorveVia.Kes.UI.RaVpn.View;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl;
using NorveVia.Kes.UI.Support;
using NorveVia.Kes.UI.SystemIntegrityMonitor.Services;
using NorveVia.Kes.UI.Technologies;
using NorveVia.Kes.UI.Updater.View;
using NorveVia.Kes.UI.WebControl.Service;
using NorveVia.Kis.UI.AboutWindow.View;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.Kis.UI.Amsi.Services;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Claim;
using NorveVia.Kis.UI.FileAntiVirus.Services;
using NorveVia.Kis.UI.MailAntiVirus.Services;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Reporting.ViewModel.NewReports;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Services.Password;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.Services;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.VulnerabilityMonitor.View;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Action = System.Action;
using NetworkSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;
using KsnSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings;
using KesExclusions = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings;
using LogInspectorSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings;

namespace NorveVia.Kes.UI.Services.ViewNavigation
{
    /// <summary>
    /// The requests through the encryption, other-features and application-control launchers, the
    /// application vulnerabilities page and the log inspector rule pages. The constructor in
    /// KesViewNavigator.cs takes these launchers, each held lazily and assigned like the others there.
    /// </summary>
    public sealed partial class KesViewNavigator :
        IViewNavigator,
        IPlatformViewNavigator,
        IPathBrowseDialogLauncher,
        IRebootConfirmationViewLauncher
    {
        private readonly Lazy<EncryptionViewLauncher>
            _encryptionViewLauncher;

        private readonly Lazy<KesOtherFeaturesViewLauncher>
            _otherFeaturesViewLauncher;

        private readonly Lazy<ApplicationControlViewLauncher>
            _applicationControlViewLauncher;

        public void ShowDeviceGuardWarning() =>
            _otherFeaturesViewLauncher.Value.ShowDeviceGuardWarning();

        /// <summary>
        /// The purchase scenario is accepted for the interface, but it is not forwarded to the
        /// launcher.
        /// </summary>
        public void ShowEncryptionMonitor(PurchaseScenario scenario) =>
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowEncryptionMonitor());

        public void ShowChallengeActivationResultWindow(ChallengeActivateResult successful) =>
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowChallengeActivationResultWindow(successful));

        public void ShowChallengeCreatedWindow(ulong uniqueId) =>
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowChallengeCreatedWindow(uniqueId));

        public void ShowCryptoContainerWindow(IList<string> sourcePaths,
            PasswordComplexitySettings passwordComplexitySettings) =>
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowCryptoContainerWindow(sourcePaths, passwordComplexitySettings));

        public void ShowFdePasswordRequest(UserInfo user, PasswordComplexitySettings passwordComplexitySettings) =>
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowFdePasswordRequest(user, passwordComplexitySettings));

        public void ShowRemovableDriveProgress(RemovableEncryptionType encryptionType,
            DriveConversionOperation processType, RemovableDriveInfo removableDriveInfo)
        {
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowRemovableDriveProgress(encryptionType, processType, removableDriveInfo));
        }

        public void ShowPortableModeChangeWindow(RemovableDriveInfo removableDriveInfo,
            PasswordChangeSettings passwordChangeSettings) =>
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowPortableModeChangeWindow(removableDriveInfo, passwordChangeSettings));

        public void ShowPortableModeInitialWindow(RemovableDriveInfo removableDriveInfo,
            PasswordComplexitySettings passwordComplexitySettings) =>
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowPortableModeInitialWindow(removableDriveInfo, passwordComplexitySettings));

        public void ShowPortableModeUnlockWindow(RemovableDriveInfo removableDriveInfo, PortableModeAccess accessMode) =>
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowPortableModeUnlockWindow(removableDriveInfo, accessMode));

        public void ShowAccountPage(PurchaseScenario scenario)
        {
            ShowIfAllowed(() =>
            {
                // With rebranding that hides the license manager, the account page sends the user
                // to the dashboard instead. The redirect goes through ShowDashboard, which checks
                // the display mode again; that check is harmless here.
                if (_rebrandingParameters.Value.ShouldHideLicenseManager)
                {
                    Tracer.TraceInformation("Showing dashboard");
                    ShowDashboard();
                }
                else
                    _licensingViewLauncher.Value.ShowLicenseManager();
            });
        }

        public void ShowChallengeResponseWindow() =>
            ShowIfAllowed(() =>
                _encryptionViewLauncher.Value.ShowChallengeResponseWindow());

        public void ShowSaveFileOrFolderDialog(
            System.Windows.FrameworkElement parent,
            FileOrFolderSelectionSettings settings,
            Action<string, FileSystemPathObjectType, bool> callback) => ShowIfAllowed(() =>
            _otherFeaturesViewLauncher.Value.ShowSaveFileOrFolderDialog(parent, settings,
                callback));

        public void ShowSelectFileOrFolderDialog(
            System.Windows.FrameworkElement parent,
            FileOrFolderSelectionSettings settings,
            Action<string, FileSystemPathObjectType, bool> callback) => ShowIfAllowed(() =>
            _otherFeaturesViewLauncher.Value.ShowSelectFileOrFolderDialog(parent, settings, callback));

        public void ShowSelectRegistryItemDialog(System.Windows.FrameworkElement parent, string title, string helpTopic,
            Action<RegistryItem> callback) =>
            _otherFeaturesViewLauncher.Value.ShowSelectRegistryItemDialog(parent, title, helpTopic, callback);

        public void ShowApplicationVulnerability() =>
            ShowIfAllowed(() =>
                _navigationInMainWindow.Value.ShowInMainWindow<ApplicationVulnerabilitiesPage>());

        public void ShowFileAdvisor(string pathName) =>
            _otherFeaturesViewLauncher.Value.ShowFileAdvisor(pathName);

        /// <summary>
        /// This method itself is not gated by the display mode. Only the dashboard redirect goes
        /// through the check; when the license manager is not hidden, the support license info is
        /// shown even in hidden-interface mode.
        /// </summary>
        public void ShowSupportLicenseInfo()
        {
            if (_rebrandingParameters.Value.ShouldHideLicenseManager)
            {
                Tracer.TraceInformation("Showing dashboard");
                ShowDashboard();
            }
            else
                _supportViewLauncher.Value.ShowSupportLicenseInfo();
        }

        /// <summary>
        /// This returns false when the interface is hidden, which callers must treat as the reboot
        /// not being confirmed.
        /// </summary>
        public bool ShowRebootConfirmationView() => 
            IsShowUserInterface && 
            _otherFeaturesViewLauncher.Value.ShowRebootConfirmationView();

        public void ShowApplicationControlSettings() =>
                ShowIfAllowed(() =>
                    _applicationControlViewLauncher.Value.ShowApplicationControlSettings());

        public void ShowRemoteControlDetectionList() => throw new NotSupportedException();

        /// <summary>
        /// This falls back to resource id 0 (the default value), which the launcher receives as the
        /// selection to use when no resource is chosen.
        /// </summary>
        public void ShowResourcesManagerWindow() =>
            ShowIfAllowed(() =>
                ShowResourcesManagerWindow(default));

        public void ShowResourcesManagerWindow(uint selectedResourceId) =>
            ShowIfAllowed(() =>
                _applicationControlViewLauncher.Value.ShowResourcesManagerWindow(selectedResourceId));

        /// <summary>
        /// This returns false in hidden mode, so the application rules editor is never created
        /// there.
        /// </summary>
        public bool TryShowApplicationRulesEdit(ulong applicationId) =>
            IsShowUserInterface && 
            _applicationControlViewLauncher.Value.TryShowApplicationRulesEdit(applicationId);

        public void ShowApplicationRunSequence(UInt64 processId, ProcessTree processTree) => 
            ShowIfAllowed(() =>
                _applicationControlViewLauncher.Value.ShowApplicationRunSequence(processId, processTree));

        public void ShowEditApplicationNetworkRule(FirewallAlertData data, Action onSettingsAppliedAction) =>
            ShowIfAllowed(() =>
                _applicationControlViewLauncher.Value.ShowEditApplicationNetworkRule(data, onSettingsAppliedAction));

        public void ShowEditApplicationNetworkRule(IApplicationControlSession appControlSession, ApplicationFirewallRuleOverFacade rule) =>
            ShowIfAllowed(() =>
                _applicationControlViewLauncher.Value.ShowEditApplicationNetworkRule(appControlSession, rule));

        public void ShowManageNetworks() =>
            ShowIfAllowed(() =>
                _applicationControlViewLauncher.Value.ShowManageNetworks());

        public void ShowFirewallApplicationRules() =>
            ShowIfAllowed(() => _applicationControlViewLauncher.Value.ShowFirewallApplicationRules());

        public void ShowFirewallApplicationRules(ulong applicationId) =>
            ShowIfAllowed(() =>
                _applicationControlViewLauncher.Value.ShowFirewallApplicationRules(applicationId));

        /// <summary>
        /// This returns false in hidden mode, the same as when the launcher declines to show the
        /// rules.
        /// </summary>
        public bool TryShowFirewallApplicationRules(ulong applicationId) =>
            IsShowUserInterface &&
            _applicationControlViewLauncher.Value.TryShowFirewallApplicationRules(applicationId);

        public void ShowFirewallPaсketRules() => 
            ShowIfAllowed(()=>
                _applicationControlViewLauncher.Value.ShowFirewallPaсketRules());

        public void ShowSetStartAllowPermissionErrorDialog(SetStartAllowPermissionResult setStartAllowPermissionResult) =>
            ShowIfAllowed(() =>
                _applicationControlViewLauncher.Value.ShowSetStartAllowPermissionErrorDialog(
                    setStartAllowPermissionResult));

        public void ShowSystemMonitor(PurchaseScenario scenario) =>
            ShowIfAllowed(()=>
            _applicationControlViewLauncher.Value.ShowSystemMonitor());

        /// <summary>
        /// This defaults to the display mode grouped by restriction category. The inner overload repeats the
        /// display-mode check.
        /// </summary>
        public void ShowApplicationManagerWindow() => 
            ShowIfAllowed(()=>
            ShowApplicationManagerWindow(ApplicationManagerDisplayMode.GroupByRestrictions));

        public void ShowApplicationManagerWindow(ApplicationManagerDisplayMode displayMode) => 
            ShowIfAllowed(()=>
                _applicationControlViewLauncher.Value.ShowApplicationManagerWindow(displayMode));

        /// <summary>
        /// These explicit interface members forward to the base class implementations, so callers
        /// using IViewNavigator get the shared navigation behaviour.
        /// </summary>
        void IViewNavigator.NavigateToElementOnPageAndDoAction<TPage, TElement>(Action<TElement> action,
            Func<TElement, bool> predicate, Dictionary<string, object> parameters) =>
            base.NavigateToElementOnPageAndDoAction<TPage, TElement>(action, predicate, parameters);

        void IViewNavigator.NavigateToMarkOnPage<TPage>(string markId) =>
            base.NavigateToMarkOnPage<TPage>(markId);

        void IViewNavigator.NavigateToMarkOnPage<TPage, TViewModel, TArg>(string markId, IUnityContainer container,
            Dictionary<string, object> parameters, TArg arg) =>
            base.NavigateToMarkOnPage<TPage, TViewModel, TArg>(markId, container, parameters, arg);

        /// <summary>
        /// This re-exposes the base event through the interface. Adding or removing a handler here
        /// affects the same invocation list as the base event.
        /// </summary>
        event EventHandler<ViewNavigationEventArgs> IViewNavigator.NavigatedToView
        {
            add { NavigatedToView += value; }
            remove { NavigatedToView -= value; }
        }

        object IViewNavigator.FindVisibleView(string viewType) => base.FindVisibleView(viewType);

        object IViewNavigator.TryFindVisibleView(string viewType) => base.TryFindVisibleView(viewType);

        public void ShowResetSettingsWizard() => 
            _otherFeaturesViewLauncher.Value.ShowResetSettingsWizard();

        public void ShowResetSettingsWizard(ResetSettingsWizardOptions resetSettingsWizardOptions) =>
            _otherFeaturesViewLauncher.Value.ShowResetSettingsWizard(resetSettingsWizardOptions);

        /// <summary>
        /// The page's view model is built from the container with the given settings injected,
        /// alongside the deferred-changes navigation parameter that the confirmation control
        /// expects.
        /// </summary>
        public void ShowPredefinedRulesSettingsPage(ICommitableConfigurableValue<LogInspectorSettings> settings,
            IDefferedChangesViewModel defferedChangesViewModel) =>
            ShowIfAllowed(() =>
                _navigationInMainWindow.Value.ShowInMainWindow<global::NorveVia.Kes.UI.Settings.View.Protection.LogInspector.PredefinedRulesSettingsPage,
                    global::NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector.PredefinedRulesSettingsViewModel>(
                    Container, ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel),
                    new DependencyOverride<ICommitableConfigurableValue<LogInspectorSettings>>(settings)));

        public void ShowCustomRulesSettingsPage(ICommitableConfigurableValue<LogInspectorSettings> settings,
            IDefferedChangesViewModel defferedChangesViewModel) =>
            ShowIfAllowed(() =>
                _navigationInMainWindow.Value.ShowInMainWindow<global::NorveVia.Kes.UI.Settings.View.Protection.LogInspector.CustomRulesSettingsPage,
                    global::NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector.CustomRulesSettingsViewModel>(
                    Container, ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel),
                    new DependencyOverride<ICommitableConfigurableValue<LogInspectorSettings>>(settings)));

        /// <summary>
        /// The callback receives the edited rule. existingRuleNames is injected so the page can
        /// compare the new name against them.
        /// </summary>
        public void ShowCustomRuleSettingPage(ICommitableViewModel viewModel,
        CustomRule customRuleSetting,
        IEnumerable<string> existingRuleNames,
        Action<CustomRule> customRuleChangedCallback) =>
            ShowIfAllowed(() =>
                _navigationInMainWindow.Value.ShowInMainWindow<global::NorveVia.Kes.UI.Settings.View.Protection.LogInspector.CustomRulePage,
                    global::NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector.CustomRuleViewModel>(
                    Container, 
                    ConfirmationSettingsControl.CreateNavigationParameter(viewModel),
                    new DependencyOverride<CustomRule>(customRuleSetting),
                    new DependencyOverride<IEnumerable<string>>(existingRuleNames),
                    new DependencyOverride<Action<CustomRule>>(customRuleChangedCallback)));

        /// <summary>
        /// This method is not gated by the display mode. It rejects null arguments before anything
        /// is resolved.
        /// </summary>
        public void ShowSelectFilesOrFoldersDialog(System.Windows.FrameworkElement parent,
            FileOrFolderSelectionSettings fileOrFolderSelectionSettings,
            Action<string[], FileSystemPathObjectType, bool> callback)
        {
            Guard.ArgumentIsNotNull(parent);
            Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings);
            Guard.ArgumentIsNotNull(callback);

            // The dialog view model is resolved with the caller's selection settings injected,
            // then switched to extended selection so that several paths can be chosen at once.
            var viewModel =
                Container.Resolve<FileSystemBrowseDialogViewModel>(new DependencyOverride<FileOrFolderSelectionSettings>(
                    fileOrFolderSelectionSettings));
            viewModel.SelectionMode = SelectionMode.Extended;

            // The dialog is modal to the window that contains the parent element. The callback
            // runs only when ShowDialog returns true. Cancel, or a null result, skips it.
            _windowLauncher.Value.ShowDialogModalForParent(System.Windows.Window.GetWindow(parent),
                () => new PathBrowseDialog { DataContext = viewModel },
                dialog =>
                {
                    if (dialog.ShowDialog().GetValueOrDefault())
                    {
                        callback(viewModel.SelectedPaths, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders);
                    }
                });
        }
    }
}
