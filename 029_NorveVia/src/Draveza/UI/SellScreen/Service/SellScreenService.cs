/*
 * Supports a sell screen: it decides whether a trial tier can be offered, starts trial activation,
 * keeps a cached list of trial availability and reads IPM content for the try-tier button and the
 * upgrade protection page. Whether a trial is available depends first on an environment option,
 * then on UCP registration, and for registered products on the cache. Only
 * UpdateTrialLicenseInfoAsync fills that cache, so it must finish before a registered product can
 * report true. The settable PurchaseScenario is read when ActivateTrial and OpenTrialOptOutUrl
 * run, so it must be set before they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Kis.UI.Ucp.Services;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.SellScreen.Service
{
    public sealed class SellScreenService
    {
        private readonly ProductType _productType;
        private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
        private readonly UcpService _ucpService;
        private readonly ILicenseActivationLauncher _licenseActivationLauncher;
        private readonly ProductEnvironment _productEnvironment;
        private readonly ViewNavigator _viewNavigator;
        private readonly ITrialAvailabilityProvider _trialAvailabilityProvider;
        private readonly Func<TrialAvailabilityCallback> _trialAvailabilityCallbackFactory;
        private readonly IpmContentProvider<TryTierButton> _tryTierButtonProvider;
        private readonly IpmContentProvider<UpgradeProtectionPage> _upgradeProtectionPageProvider;
        private readonly IOpenUrlService _openUrlService;
        private readonly AgreementsManager _agreementsManager;

        /// <summary>
        /// Cache of trial availability, replaced as a whole by UpdateTrialLicenseInfoAsync and
        /// never merged. It starts empty, so GetTrialAvailability returns false for every tier
        /// until the first update succeeds.
        /// </summary>
        private IList<TrialLicenseInfo> _trialLicenseInfos = new List<TrialLicenseInfo>();

        /// <summary>
        /// Starts as the shared empty scenario instance and is handed unchanged to trial activation
        /// and to URL opening.
        /// </summary>
        public PurchaseScenario PurchaseScenario { get; set; } = EmptyPurchaseScenario.Instance;

        public SellScreenService(
            ProductType productType,
            UcpService ucpService,
            ITrialAvailabilityProvider trialAvailabilityProvider,
            ILicenseActivationLauncher licenseActivationLauncher,
            ProductEnvironment productEnvironment,
            ViewNavigator viewNavigator,
            IActiveLicenseStateProvider activeLicenseStateProvider,
            Func<TrialAvailabilityCallback> trialAvailabilityCallbackFactory,
            IpmContentProvider<UpgradeProtectionPage> upgradeProtectionPageProvider,
            IpmContentProvider<TryTierButton> tryTierButtonProvider,
            IOpenUrlService openUrlService,
            ITryTierButtonStatisticsSender tryTierButtonSender,
            ITryTierButtonHelper tryTierButtonHelper,
            AgreementsManager agreementsManager)
        {
            _productType = productType;
            // Every argument except productType is checked with Guard.EnsureArgumentIsNotNull
            // before it is stored.
            _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider, nameof(activeLicenseStateProvider));
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService, nameof(ucpService));
            _licenseActivationLauncher = Guard.EnsureArgumentIsNotNull(licenseActivationLauncher, nameof(licenseActivationLauncher));
            _productEnvironment = Guard.EnsureArgumentIsNotNull(productEnvironment, nameof(productEnvironment));
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _trialAvailabilityProvider = Guard.EnsureArgumentIsNotNull(trialAvailabilityProvider, nameof(trialAvailabilityProvider));
            _trialAvailabilityCallbackFactory = Guard.EnsureArgumentIsNotNull(trialAvailabilityCallbackFactory, nameof(trialAvailabilityCallbackFactory));
            _upgradeProtectionPageProvider = Guard.EnsureArgumentIsNotNull(upgradeProtectionPageProvider, nameof(upgradeProtectionPageProvider));
            _tryTierButtonProvider = Guard.EnsureArgumentIsNotNull(tryTierButtonProvider, nameof(tryTierButtonProvider));
            _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService, nameof(openUrlService));
            _agreementsManager = Guard.EnsureArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            TryTierButtonSender = Guard.EnsureArgumentIsNotNull(tryTierButtonSender, nameof(tryTierButtonSender));
            TryTierButtonHelper = Guard.EnsureArgumentIsNotNull(tryTierButtonHelper, nameof(tryTierButtonHelper));
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.SellScreen);
        public ITryTierButtonStatisticsSender TryTierButtonSender { get; }
        public ITryTierButtonHelper TryTierButtonHelper { get; }

        /// <summary>
        /// The order of checks matters: the environment option overrides everything, an
        /// unregistered product reports true without reading the cache, and only a registered
        /// product uses the cache. Example: option on, registered, cache holding tier 2 as
        /// available gives true for tier 2 and false for tier 3.
        /// </summary>
        public bool IsTrialAvailable(uint tier)
        {
            Tracer.TraceInformation($"Checking trial availability for tier {tier}");

            if (!_productEnvironment.IsShowActivateTrialEnabled)
            {
                Tracer.TraceInformation("Trial not available due to env option");
                return false;
            }

            // The unregistered case returns true because ActivateTrial sends the user through UCP
            // registration first.
            if (!_ucpService.UcpConnectionStatus.IsRegistered())
            {
                Tracer.TraceInformation("Trial available due to product not registered in ucp");
                return true;
            }

            return GetTrialAvailability(tier);
        }

        public void ActivateTrial(uint tier, FeatureId? featureId)
        {
            Tracer.TraceInformation($"Activate trial {tier}");

            // When the product is not registered, a UCP connection chat is shown instead. Its
            // continuation calls ActivateTrial again with the same tier and featureId, and once
            // registered that call reaches the launcher.
            if (!_ucpService.UcpConnectionStatus.IsRegistered())
            {
                Tracer.TraceInformation("Ucp not registered. Connect to brineno first.");
                // An agreement type is supplied only in a GDPR region; otherwise null is passed.
                _viewNavigator.ShowUcpConnectionChat(new UcpConnectionChatParameters(
                                                         null,
                                                         UcpRegistrationScenario.ConnectToBrinenoAfterTrial,
                                                         () => ActivateTrial(tier, featureId),
                                                         _agreementsManager.IsGdprRegion ? BrinenoAgreementType.AssistanceInProduct : null));
                return;
            }

            // featureId is used only to rebuild the retry above and does not reach the launcher.
            _licenseActivationLauncher.ActivateTrialTier(tier, PurchaseScenario);
        }

        /// <summary>
        /// Returns true if any cached entry has this tier and is available. With duplicate entries
        /// for a tier, one available entry is enough; an empty cache or an unknown tier gives
        /// false.
        /// </summary>
        private bool GetTrialAvailability(uint tier)
        {
            return _trialLicenseInfos.Any(q => q.LicenseObjectTierId == tier && q.IsAvailable);
        }

        /// <summary>
        /// Turns the provider's callback-based API into a Task that always finishes with a
        /// ResultCode and never faults. The handlers are attached before the provider is called, so
        /// a callback raised during that call is not missed.
        /// </summary>
        public Task<ResultCode> UpdateTrialLicenseInfoAsync()
        {
            var taskCompletionSource = new TaskCompletionSource<ResultCode>();

            var callback = _trialAvailabilityCallbackFactory();

            callback.OnSuccess += OnSuccess;
            callback.OnError += OnError;

            IList<TrialLicenseInfo> trialInfos = new List<TrialLicenseInfo>();

            // The code returned here is immediate. sOk means the real result will come later
            // through OnSuccess or OnError, which complete the task.
            var resultcode = _trialAvailabilityProvider.GetTrialAvailabilityAsync(callback, ref trialInfos, out _);

            // No callback will finish the task in this branch, so the handlers are removed.
            // eNotReady counts as success and caches whatever the provider wrote through the ref
            // list, which may still be empty. Any other code is logged and returned, and the old
            // cache is kept.
            if (resultcode != ResultCode.sOk)
            {
                callback.OnSuccess -= OnSuccess;
                callback.OnError -= OnError;

                if (resultcode == ResultCode.eNotReady)
                {
                    _trialLicenseInfos = trialInfos;
                    return Task.FromResult(ResultCode.sOk);
                }

                Tracer.TraceError($"{nameof(SellScreenService)}.{nameof(UpdateTrialLicenseInfoAsync)} failed: {resultcode}");

                return Task.FromResult(resultcode);
            }

            // Pending until one of the local handlers below runs.
            return taskCompletionSource.Task;

            // Both handlers detach themselves, so only the first callback is handled. TrySetResult
            // also ignores any second completion.
            void OnSuccess(IList<TrialLicenseInfo> trialInfos)
            {
                callback.OnSuccess -= OnSuccess;
                callback.OnError -= OnError;

                Tracer.TraceInformation($"Cached trials: {string.Join(", ", trialInfos.Select(q => $"{q.LicenseObjectTierId}: {q.IsAvailable}"))}");
                _trialLicenseInfos = trialInfos;
                taskCompletionSource.TrySetResult(ResultCode.sOk);
            }

            // An error leaves the existing cache as it is and passes the error code on as the task
            // result.
            void OnError(ResultCode errorCode)
            {
                callback.OnSuccess -= OnSuccess;
                callback.OnError -= OnError;

                taskCompletionSource.TrySetResult(errorCode);
            }
        }

        /// <summary>
        /// Asks the provider for content whose TierId matches the tier. The log records only
        /// whether a match was found, so an empty Option is a normal result and not an error.
        /// </summary>
        public Option<TryTierButton> GetTryTierButtonContent(uint tier)
        {
            Tracer.TraceInformation($"Start getting IPM {nameof(TryTierButton)} content for tier {tier}");
            var result = _tryTierButtonProvider.GetContent(content => content.TierId == tier);
            Tracer.TraceInformation($"Successfully get IPM {nameof(TryTierButton)} content for tier {tier}: {result.HasValue}");
            return result;
        }

        /// <summary>
        /// isDefault is null when there is no content; otherwise it is the provider's IsDefault for
        /// that content, so callers can tell "no page" apart from "default page".
        /// </summary>
        public (Option<UpgradeProtectionPage>, bool? /*isDefault*/) GetUpgradeProtectionPageIpmContentInformation()
        {
            var result = _upgradeProtectionPageProvider.GetContent();
            var isDefault = result.HasValue
            ? _upgradeProtectionPageProvider.IsDefault(result.Value)
            : (bool?)null;
            Tracer.TraceInformation(
                $"Successfully get IPM {nameof(UpgradeProtectionPage)}. Has value = {result.HasValue}, Is default = {isDefault}");
            return (result, isDefault);
        }

        /// <summary>
        /// Opens the URL with the view model's name as the source and the current PurchaseScenario.
        /// </summary>
        public void OpenTrialOptOutUrl(string url) =>
            _openUrlService.OpenUrl(url, nameof(SellScreenViewModel), PurchaseScenario);
    }
}
