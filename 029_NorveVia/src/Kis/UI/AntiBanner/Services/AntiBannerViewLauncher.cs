/*
 * Opens the AntiBanner settings pages and the block-URL dialog through the window launcher,
 * main-window navigation and IoC container supplied by the base class. Pages that edit the task's
 * settings get two inputs: a navigation parameter built from the deferred-changes view model, and
 * a DependencyOverride that hands the given commitable settings to the view model the container
 * resolves. One UrlsListPage view serves three lists, and the view model type argument alone
 * decides which list it shows. The block-URL dialog passes its URL as a region parameter instead
 * of through the container.
 */
using System;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.Settings.View.Protection.AntiBanner;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiBanner;
using NorveVia.Kis.UI.Common.Services;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kis.UI.AntiBanner.Services
{
    /// <summary>
    /// AntiBanner view launcher.
    /// </summary>
    public sealed class AntiBannerViewLauncher : ViewLauncherBase, IAntiBannerViewLauncher
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AntiBannerViewLauncher(Lazy<WindowLauncher> windowLauncher, Lazy<NavigationInMainWindow> navigationInMainWindow, IUnityContainer container)
            : base(windowLauncher, navigationInMainWindow, container)
        {
        }

        /// <summary>
        /// Shows AntiBanner settings page.
        /// </summary>
        public void ShowAntiBannerSettings()
        {
            // Uses the base class's single-type overload, so the page gets no navigation parameter
            // or settings override.
            this.ShowInMainWindow<AntiBannerSettingsPage>();
        }

        /// <summary>
        /// Shows AntiBanner filters settings page.
        /// </summary>
        /// <param name="settings">Configurable settings.</param>
        /// <param name="defferedChangesViewModel">Deffered changes view model.</param>
        public void ShowAntiBannerFilters(ICommitableConfigurableValue<TaskUserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            // Only settings is guarded; defferedChangesViewModel is passed on as given.
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(settings, (string)null, nameof(settings));
            // The explicit cast to ICommitableViewModel throws InvalidCastException if the object
            // does not implement that interface. The override makes the container inject this
            // exact settings instance into AntiBannerFiltersViewModel, so the page edits the
            // caller's settings rather than one the container would otherwise supply.
            this.NavigationInMainWindow.ShowInMainWindow<AntiBannerFilters, AntiBannerFiltersViewModel>(this.Container, ConfirmationSettingsControl.CreateNavigationParameter((ICommitableViewModel)defferedChangesViewModel), (ResolverOverride)new DependencyOverride<ICommitableConfigurableValue<TaskUserSettings>>((object)settings));
        }

        /// <summary>
        /// Shows AntiBanner block url dialog.
        /// </summary>
        /// <param name="url">Url to block.</param>
        public void ShowAntiBannerBlockUrlDialog(string url)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(url, (string)null, nameof(url));
            // The key comes from nameof(url), so renaming the parameter also changes the key the
            // dialog receives; "InnerMainWindowRegion" names the region the dialog's content is
            // placed in.
            RegionContextParameters parameters = new RegionContextParameters("InnerMainWindowRegion").Add(nameof(url), (object)url);
            // The ShowDialog algorithm requests dialog presentation of BlockUrlDialog rather than
            // the launcher's default presentation.
            WindowLauncher.ShowWindow<BlockUrlDialog>(parameters,
                                                      options => options.ShowAlgorithm = NorveVia.UI.Core.Navigation.WindowPresentationShowAlgorithm.ShowDialog);
        }

        /// <summary>
        /// Shows AntiBanner allowed domains settings page.
        /// </summary>
        /// <param name="settings">Configurable settings.</param>
        /// <param name="defferedChangesViewModel">Deffered changes view model.</param>
        public void ShowAntiBannerAllowedDomains(ICommitableConfigurableValue<TaskUserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            // Same guard as the other settings pages: a null settings argument is rejected here,
            // before any navigation starts.
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(settings, (string)null, nameof(settings));
            // UrlsListPage paired with AllowedDomainsViewModel shows the allowed-domains list; the
            // override lets that view model read and change the caller's settings.
            this.NavigationInMainWindow.ShowInMainWindow<UrlsListPage, AllowedDomainsViewModel>(this.Container, ConfirmationSettingsControl.CreateNavigationParameter((ICommitableViewModel)defferedChangesViewModel), (ResolverOverride)new DependencyOverride<ICommitableConfigurableValue<TaskUserSettings>>((object)settings));
        }

        /// <summary>
        /// Shows AntiBanner partner sites page.
        /// </summary>
        /// <param name="defferedChangesVm">Deffered changes view model.</param>
        public void ShowAntiBannerPartnerSitesPage(IDefferedChangesViewModel defferedChangesVm)
        {
            // Needs no settings object, so there is no guard and no override; only the
            // confirmation parameter from the deferred-changes view model is passed.
            this.NavigationInMainWindow.ShowInMainWindow<AntiBannerPartnerSitesPage>(ConfirmationSettingsControl.CreateNavigationParameter((ICommitableViewModel)defferedChangesVm));
        }

        /// <summary>
        /// Navigates to AntiBanner allowed urls settings page.
        /// </summary>
        /// <param name="settings">Configurable settings.</param>
        /// <param name="defferedChangesViewModel">Deffered changes view model.</param>
        public void ShowAntiBannerAllowedUrls(ICommitableConfigurableValue<TaskUserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            // Checks the settings argument before it is wrapped in a DependencyOverride.
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(settings, (string)null, nameof(settings));
            // The same UrlsListPage as the allowed-domains list, made into the allowed-URLs list
            // by resolving AllowedUrlsViewModel instead.
            this.NavigationInMainWindow.ShowInMainWindow<UrlsListPage, AllowedUrlsViewModel>(this.Container, ConfirmationSettingsControl.CreateNavigationParameter((ICommitableViewModel)defferedChangesViewModel), (ResolverOverride)new DependencyOverride<ICommitableConfigurableValue<TaskUserSettings>>((object)settings));
        }

        /// <summary>
        /// Navigates to AntiBanner blocked urls settings page.
        /// </summary>
        /// <param name="settings">Configurable settings.</param>
        /// <param name="defferedChangesViewModel">Deffered changes view model.</param>
        public void ShowAntiBannerBlockedUrls(ICommitableConfigurableValue<TaskUserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            // Checks the settings argument before it is wrapped in a DependencyOverride.
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(settings, (string)null, nameof(settings));
            // Resolving BlockedUrlsViewModel turns UrlsListPage into the blocked-URLs list; a new
            // list of this kind needs only another view model type here.
            this.NavigationInMainWindow.ShowInMainWindow<UrlsListPage, BlockedUrlsViewModel>(this.Container, ConfirmationSettingsControl.CreateNavigationParameter((ICommitableViewModel)defferedChangesViewModel), (ResolverOverride)new DependencyOverride<ICommitableConfigurableValue<TaskUserSettings>>((object)settings));
        }
    }
}
