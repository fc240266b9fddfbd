/*
 * Routes the scan screens, scan settings pages and exclusion editors to the main window or to
 * separate windows, using the navigation and window services the base launcher supplies.
 * Standalone mode is read once in the constructor and only changes which threats-and-exclusions
 * page opens. The settings pages open in the main window. The two exclusion editors open in their
 * own tracked windows, with view models bound to the settings object the caller passes in.
 */
#region

using NorveVia.Kile.UI.Services;
using NorveVia.Kes.UI.Scan.ScanTaskManager.View;
using NorveVia.Kes.UI.Scan.ViewModel;
using NorveVia.Kes.UI.Services.StandaloneMode;
using NorveVia.Kes.UI.Settings.View.Additional.ThreatsAndExclusions;
using NorveVia.Kes.UI.Settings.View.Additional.ThreatsAndExclusions.Exclusions;
using NorveVia.Kes.UI.Settings.View.Scanning;
using NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Scan.ViewModel;
using NorveVia.Kis.UI.Scan.ViewModel.SystemIntegrityMonitor;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.View;
using NorveVia.Kis.UI.Settings.View.Scanning;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Kis.UI.ViewModel.License;
using NorveVia.Kis.UI.ViewModel.LicenseManagement;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.Platform.UI.Scan.ViewModel.Scan;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ViewNavigation;

#endregion

namespace NorveVia.Kes.UI.Scan.Services
{
    public sealed class KesScanViewLauncher : ScanViewLauncherBase
    {
        public KesScanViewLauncher(IUnityContainer container, ProductType productType, ShellStartupParameters parameters) :
            base(container, productType)
        {
            // The null check comes before the field is stored, so a launcher is never built with
            // null startup parameters.
            parameters.ArgumentIsNotNull();

            _parameters = parameters;
            // The standalone flag is resolved once here, so a later change in the provider does
            // not reach this launcher.
            _isStandalone = container.Resolve<StandaloneModeProvider>().IsStandalone;
        }

        /// <summary>
        /// Each of these overrides only picks which page type to show in the main window; building
        /// the page is left to the navigation service.
        /// </summary>
        public override void ShowScan() => _navigationInMainWindow.Value.ShowInMainWindow<BBScanTaskManager>();
        public override void ShowIntegrityScanSettings() => _navigationInMainWindow.Value.ShowInMainWindow<IntegrityScanSettingsPage>();
        public override void ShowBaselineUpdateSettings() => _navigationInMainWindow.Value.ShowInMainWindow<BaselineUpdateSettingsPage>();
        public override void ShowSystemIntegrityCheckSettings() => _navigationInMainWindow.Value.ShowInMainWindow<SystemIntegrityCheckSettingsPage>();

        public override void ShowThreatExclusions(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings> settings)
        {
            settings.ArgumentIsNotNull();

            // The lambda delays creating the view model until the window launcher calls it, and it
            // binds that view model to the settings passed in here.
            _windowLauncher.Value.ShowWindowWithTrackTopView<KesExclusionsPage, KesExclusionsPageViewModel>(
                null, () => this.MakeViewModel<KesExclusionsPageViewModel>(settings));
        }

        public override void ShowTrustedApplicationsSettings(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings> settings)
        {
            settings.ArgumentIsNotNull();
            // Same pattern as the exclusions window, but with the trusted-applications page and
            // its view model.
            _windowLauncher.Value.ShowWindowWithTrackTopView<KesExclusionPageApp, KesExclusionPageAppViewModel>(
                null, () => this.MakeViewModel<KesExclusionPageAppViewModel>(settings));
        }

        /// <summary>
        /// Hands the task to the base's generic dialog method, fixing the dialog view model to the
        /// KES-specific type.
        /// </summary>
        public override void ShowScanDialog(LiveScanTask scanTask) => ShowScanDialog<KesScanTaskDialogViewModel>(scanTask);

        protected override void ShowThreatsAndExclusionsSettingsImpl()
        {
            // In standalone mode a dedicated page replaces the base behaviour, and the early
            // return stops the base navigation from also running.
            if (_isStandalone)
            {
                _navigationInMainWindow.Value.ShowInMainWindow<StandaloneThreatsAndExclusionsSettingsPage>();
                return;
            }

            base.ShowThreatsAndExclusionsSettingsImpl();
        }

        private readonly ShellStartupParameters _parameters;
        private readonly bool _isStandalone;
    }
}
