/*
 * Integration page for the KidSafe1 product. The base class receives that id and the product
 * integration factory. This class supplies the tracer, a state view model for each installation
 * state built by SafeKidsIntegrationViewModelFactory, and a learn-more link command. It also tells
 * region history whether to keep the page, based on the chosen parental control mode.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Integration.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.UI.Platform.Shell.Navigation;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.SafeKids.Integration.ViewModel
{
    using KlProduct = NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct;

    [UsedImplicitly]
    public sealed class SafeKidsIntegrationViewModel : IntegrationViewModel, IRegionMemberHistoryLifetime
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeKidsIntegration");
        private readonly OptionalService<ISafeKidsParentalControlIntegrationService> _safeKidsIntegrationService;
        private readonly SafeKidsIntegrationViewModelFactory _viewModelFactory;
        private readonly ProductUrlProvider _productUrlProvider;

        public SafeKidsIntegrationViewModel(IKlProductIntegrationServiceFactory integrationServiceFactory, OptionalService<ISafeKidsParentalControlIntegrationService> safeKidsIntegrationService, ProductUrlProvider productUrlProvider, SafeKidsIntegrationViewModelFactory viewModelFactory) : base(KlProduct.Id.KidSafe1, integrationServiceFactory) // reading: Safekids, the product id this generation spells KidSafe1
        {
            Guard.ArgumentIsNotNull(safeKidsIntegrationService);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(viewModelFactory);
            _productUrlProvider = productUrlProvider;
            _safeKidsIntegrationService = safeKidsIntegrationService;
            _viewModelFactory = viewModelFactory;
            // The link is looked up inside the lambda, so each execution asks the URL provider
            // again.
            LearnMoreAboutFeatureCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.SafeKidsIntegrationLink()));
        }

        public System.Windows.Input.ICommand LearnMoreAboutFeatureCommand { get; }

        /// <summary>
        /// False when the integration service is missing or the chosen mode is ParentalControl, so
        /// after switching back to parental control the page is not kept in history.
        /// </summary>
        public bool ShouldKeepInHistory => _safeKidsIntegrationService.IsAvailable && _safeKidsIntegrationService.ServiceInstance.ChosenMode != ParentalControlMode.ParentalControl;

        protected override ComponentTracer GetTracer()
        {
            return Tracer;
        }

        protected override BaseViewModel GetStateViewModel(KlProductInstallationState installationState)
        {
            // The manual download link is passed as a delegate and built only when called. Since
            // the class is sealed, GetType().Name is always SafeKidsIntegrationViewModel.
            return _viewModelFactory.CreateStateViewModel(IntegrationService, installationState, Tracer, () => _productUrlProvider.SafeKidsManualDownloadLink(GetType().Name));
        }
    }
}
