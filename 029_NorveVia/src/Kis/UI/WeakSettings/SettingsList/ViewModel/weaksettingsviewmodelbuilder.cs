/*
 * Creates the view models for the weak-settings list and holds the shared services they need, so
 * callers pass only the per-item data. Each item view model receives its setting record, a
 * per-user facade supplied with each call, the URL and blocking-application services, and this
 * builder itself. Blocking-application view models are created per rule id from the
 * blocking-application service, the icon retriever and the identity provider. The services are
 * checked once in the constructor and then reused by every view model the builder creates.
 */
using NorveVia.Kis.UI.BlockingApplication.Services;
using NorveVia.Kis.UI.BlockingApplication.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.UI.Common.Drawing;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel
{
    public sealed class WeakSettingsViewModelBuilder
    {
        private readonly WeakSettingsBlockingApplicationService _blockingApplicationService;
        private readonly OpenUrlService _openUrlService;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly SafeApplicationIconRetriever _safeApplicationIconRetriever;
        private readonly IIdentityProvider _identityProvider;

        public WeakSettingsViewModelBuilder(
            WeakSettingsBlockingApplicationService blockingApplicationService,
            OpenUrlService openUrlService,
            ProductUrlProvider productUrlProvider,
            SafeApplicationIconRetriever safeApplicationIconRetriever,
            IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(blockingApplicationService, null, nameof(blockingApplicationService));
            Guard.ArgumentIsNotNull(openUrlService, null, nameof(openUrlService));
            Guard.ArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(safeApplicationIconRetriever, null, nameof(safeApplicationIconRetriever));
            Guard.ArgumentIsNotNull(identityProvider, null, nameof(identityProvider));

            _blockingApplicationService = blockingApplicationService;
            _openUrlService = openUrlService;
            _productUrlProvider = productUrlProvider;
            _safeApplicationIconRetriever = safeApplicationIconRetriever;
            _identityProvider = identityProvider;
        }

        public WeakSettingInfoViewModel CreateInfoViewModel(WeakSettingInfo info, IWeakSettingsPerUserFacade weakSettingsPerUserFacade)
        {
            // Only the facade is asserted here, because it varies with each call, unlike the
            // services that were checked once in the constructor.
            Guard.Assert(weakSettingsPerUserFacade != null,
                $"{nameof(IWeakSettingsPerUserFacade)} can't be null",
                $"{nameof(weakSettingsPerUserFacade)} != null");
            // Target-typed new builds a WeakSettingInfoViewModel. A new instance is created on
            // every call, and nothing is cached by rule.
            return new(info, weakSettingsPerUserFacade, _openUrlService, _productUrlProvider, _blockingApplicationService, this);
        }

        /// <summary>
        /// Each call creates a separate view model for the given rule id, so asking for the same id
        /// twice gives two independent instances.
        /// </summary>
        public BlockingApplicationsViewModel CreateBlockingApplicationsViewModel(uint ruleId) => new(ruleId, _blockingApplicationService, _safeApplicationIconRetriever, _identityProvider);
    }
}
