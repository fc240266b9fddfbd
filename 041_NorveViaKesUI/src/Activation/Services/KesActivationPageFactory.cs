/*
 * Builds each page view model of the activation wizard by resolving it from the injected Unity
 * container. Pages that need runtime data receive it through a DependencyOverride, so the
 * container supplies the given value for a dependency of that type. The start page and end page
 * bundle several arguments into one parameters object, so a single override covers all of them.
 * The error pages override ResultCode directly. Every public method funnels into the private
 * generic Create.
 */
using NorveVia.Kes.UI.Activation.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kes.UI.Activation.Services
{
    /// <summary>
    /// Provides a method for creating page view models for KES activation scenario.
    /// </summary>
    public sealed class KesActivationPageFactory
    {
        /// <summary>
        /// Stored without a null check, so a missing container only shows up when the first page is
        /// created.
        /// </summary>
        private readonly IUnityContainer _container;

        public KesActivationPageFactory(IUnityContainer container)
        {
            _container = container;
        }

        public KesActivationStartPageViewModel CreateActivationStartPageViewModel(
            string activationCode, bool suppressPreinstalledCodeActivation)
        {
            // Both arguments go into one object, so the page needs a single constructor dependency
            // to receive them.
            var parameters = new KesActivationStartPageParameters(activationCode, suppressPreinstalledCodeActivation);

            return Create<KesActivationStartPageViewModel>(
                new DependencyOverride<KesActivationStartPageParameters>(parameters));
        }

        public KesActivationKeyFilePageViewModel CreateActivationKeyFilePageViewModel()
        {
            return Create<KesActivationKeyFilePageViewModel>();
        }

        public KesActivationProgressPageViewModel CreateActivationProgressPageViewModel()
        {
            return Create<KesActivationProgressPageViewModel>();
        }

        public KesActivationRecoverableErrorPageViewModel CreateActivationRecoverableErrorPageViewModel(
            ResultCode errorCode)
        {
            // The override is keyed by the type ResultCode, so the page receives errorCode for its
            // ResultCode dependency.
            return Create<KesActivationRecoverableErrorPageViewModel>(
                new DependencyOverride<ResultCode>(errorCode));
        }

        public KesActivationFatalErrorPageViewModel CreateActivationFatalErrorPageViewModel(ResultCode errorCode)
        {
            return Create<KesActivationFatalErrorPageViewModel>(new DependencyOverride<ResultCode>(errorCode));
        }

        public KesActivationEndPageViewModel CreateActivationEndPageViewModel(
            CheckInfoT checkInfo, LicenseCell licenseCell, bool isPrimary)
        {
            // The same pattern as the start page: three values, one override of the parameters
            // type.
            var parameters = new KesActivationEndPageParameters(checkInfo, licenseCell, isPrimary);

            return Create<KesActivationEndPageViewModel>(
                new DependencyOverride<KesActivationEndPageParameters>(parameters));
        }

        /// <summary>
        /// Called with no overrides for pages that need no runtime data. The constraint limits
        /// resolution to activation page view models.
        /// </summary>
        private TPage Create<TPage>(params ResolverOverride[] resolverOverrides) 
            where TPage : KesLicenseActivationPageViewModelBase
        {
            return _container.Resolve<TPage>(resolverOverrides);
        }
    }
}
