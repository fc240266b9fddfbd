/*
 * Routes the installer's page requests to the main region. Each public Show method names one page
 * view type and passes it to ShowViewInMainRegion. ShowViewInMainRegion hands that type to
 * ShowViewInRegion with the main region's name. ShowViewInRegion skips the request with a warning
 * when no Application object exists. Otherwise it traces the request and asks the region to
 * navigate to the view through Executers.InUiSync.
 */
using System.Windows;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.Setup.UI.Shell.Pages.View;
using NorveVia.Setup.UI.Shell.Pages.View.Tfu;
using NorveVia.Setup.UI.Shell.Pages.View.Agreements;

namespace NorveVia.Setup.UI.Shell.Navigation
{
    internal class ViewNavigator : IViewNavigator
    {
        private readonly NorveVia.UI.Framework.UiKit.Navigation.Regions _regions;
		/// <summary>
		/// Tracer in the navigation component; every show request writes either an information
		/// entry or, when skipped, a warning.
		/// </summary>
		private readonly ComponentTracer _tracer = ComponentTracer.Get(CoreTraceComponents.Navigation);

		public ViewNavigator(IUnityContainer container, NorveVia.UI.Framework.UiKit.Navigation.Regions regions)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            Guard.ArgumentIsNotNull(regions, nameof(regions));

            _regions = regions;
        }

        /// <summary>
        /// The public Show methods differ only in the view type they pass, so adding a page means
        /// adding one more method of this form with its view type.
        /// </summary>
        public void ShowSearchingForNewVersionPage() => this.ShowViewInMainRegion<SearchingForNewVersionPage>();

        public void ShowNewVersionExistsPage() => this.ShowViewInMainRegion<NewVersionExistsPage>();

        public void ShowWelcomePage() => this.ShowViewInMainRegion<WelcomePage>();

        public void ShowLicenseIncludedProductsPage() => this.ShowViewInMainRegion<LicenseIncludedProductsPage>();

        public void ShowEulaAgreementPage() => this.ShowViewInMainRegion<EulaAgreementPage>();

        public void ShowEulaNoticeAgreementPage() => this.ShowViewInMainRegion<EulaNoticeAgreementPage>();

        public void ShowKsnAgreementPage() => this.ShowViewInMainRegion<KsnAgreementPage>();

        public void ShowKsnMarketingAgreementPage() => this.ShowViewInMainRegion<KsnMarketingAgreementPage>();

        public void ShowRdpPage() => this.ShowViewInMainRegion<RdpPage>();

        public void ShowIncompatibleSoftwarePage() => this.ShowViewInMainRegion<IncompatibleSoftwarePage>();

        public void ShowReadyForInstallationPage() => this.ShowViewInMainRegion<ReadyForInstallationPage>();

        public void ShowYandexBrowserCheckboxesStylePage() => this.ShowViewInMainRegion<YandexBrowserCheckboxesStylePage>();

        public void ShowYandexBrowserButtonsStylePage() => this.ShowViewInMainRegion<YandexBrowserButtonsStylePage>();

        public void ShowInstallationProgressPage() => this.ShowViewInMainRegion<InstallationProgressPage>();

        public void ShowRestartPage() => this.ShowViewInMainRegion<RestartPage>();

        public void ShowErrorPage() => this.ShowViewInMainRegion<ErrorPage>();

        public void ShowFoundInstalledProductPage() => this.ShowViewInMainRegion<FoundInstalledProductPage>();

        public void ShowReplaceProductPage() => this.ShowViewInMainRegion<ReplaceProductPage>();

        public void ShowFailedOnActiveInfectionPage() => this.ShowViewInMainRegion<FailedOnActiveInfectionPage>();

        public void ShowWaitLogsCollectingPage() => this.ShowViewInMainRegion<WaitLogsCollectingPage>();

        public void ShowInstallErrorSendLogsPage() => this.ShowViewInMainRegion<InstallErrorSendLogsPage>();

        public void ShowRebootRequiredErrorPage() => this.ShowViewInMainRegion<RebootRequiredErrorPage>();

		public void ShowTfuOptionalWelcomePage() => this.ShowViewInMainRegion<TfuOptionalWelcomePage>();
		
		public void ShowTfuMandatoryWelcomePage() => this.ShowViewInMainRegion<TfuMandatoryWelcomePage>();
		
		public void ShowTfuSaveReserveCodePage() => this.ShowViewInMainRegion<TfuSaveReserveCodePage>();

		public void ShowTfuOptionalKsdeWelcomePage() => this.ShowViewInMainRegion<TfuOptionalKsdeWelcomePage>();

		public void ShowTfuInstallInBackgroundPage() => ShowViewInMainRegion<TfuInstallInBackgroundPage>();

		/// <summary>
		/// Every page goes to the region named by RegionNames.MainRegion, which is "Main".
		/// </summary>
		private void ShowViewInMainRegion<TView>() where TView : FrameworkElement => ShowViewInRegion<TView>(RegionNames.MainRegion);

		/// <summary>
		/// TView must be a FrameworkElement. The region name is used for the log text and to look
		/// up the region on each call rather than from a cached reference.
		/// </summary>
		private void ShowViewInRegion<TView>(string regionName, params ResolverOverride[] resolverOverrides) where TView : FrameworkElement
		{
			if(!IsApplicationAlive())
			{
				_tracer.TraceWarning(string.Format("Application is not alive, view '{0}' will not be shown in region '{1}'", typeof(TView), regionName));
				return;
			}
			_tracer.TraceInformation(string.Format("Show view '{0}' in region '{1}'", typeof(TView), regionName));

			// The region lookup and Navigate call run inside Executers.InUiSync rather than
			// directly in this method.
			Executers.InUiSync(() => _regions.GetRegion(regionName).Navigate<TView>());
		}
		
		private bool IsApplicationAlive()
		{
			// Application.Current is null when no WPF Application object exists in the process,
			// and then no navigation is attempted.
			return Application.Current != null;
		}
	}
}
