/*
 * Decides whether the marketplace should be offered in the UI by combining three inputs: an
 * Enabled flag from IPM settings, a persisted "marketplace was shown" flag, and the list of
 * product offers fetched from an optional content manager. The constructor subscribes to
 * offer-change and settings-change notifications, then does an initial offer refresh and reads the
 * shown flag. Each later notification recomputes availability and raises IsAvailableChanged plus a
 * more specific event. Offer refreshes and reads share one lock over the cached list, and readers
 * get copies rather than the cached objects. License info is fetched on a thread-pool task and
 * returned as an optional value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Common.Eka;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Services.Marketplace
    {
    public sealed class MarketplaceService : IMarketplaceService
        {
        public MarketplaceService(OptionalService<IMarketplaceStatus> marketplaceStatus,
                                  OptionalService<IMarketplaceOfferLicensesCache> marketplaceOfferLicensesCache,
                                  OptionalService<IMarketplaceContentManager> contentManager,
                                  UcpService ucpService,
                                  OptionalService<MarketplaceContentEventsSubscription> contentEventsSubscription,
                                  IpmContentProvider<MarketplaceSettings> marketplaceSettings)
            {
            Guard.EnsureArgumentIsNotNull(marketplaceStatus, nameof(marketplaceStatus));
            Guard.EnsureArgumentIsNotNull(marketplaceOfferLicensesCache, nameof(marketplaceOfferLicensesCache));
            Guard.EnsureArgumentIsNotNull(contentManager, nameof(contentManager));
            Guard.EnsureArgumentIsNotNull(ucpService, nameof(ucpService));
            Guard.EnsureArgumentIsNotNull(contentEventsSubscription, nameof(contentEventsSubscription));
            Guard.EnsureArgumentIsNotNull(marketplaceSettings, nameof(marketplaceSettings));

            _marketplaceStatus = marketplaceStatus;
            _marketplaceOfferLicensesCache = marketplaceOfferLicensesCache;
            _offerContentManager = contentManager;
            _ucpService = ucpService;
            _contentEventsSubscription = contentEventsSubscription;
            _marketplaceSettings = marketplaceSettings;
            // The list must exist before SubscribeToChanges and OnProductOffersChanged run,
            // because the initial refresh clears it and reads it.
            _productOfferContents = new List<MarketplaceProductOffer>();

            // Subscribing before the initial refresh means a change that arrives during
            // construction still reaches the handlers. Events raised here go only to the empty
            // default delegates, since no caller can have subscribed yet.
            SubscribeToChanges();
            OnProductOffersChanged();
            ReadMarketplaceShownStatus();
            }

        /// <summary>
        /// Unlike the other events this one has no empty default delegate, so every raise site uses
        /// a null-conditional invoke.
        /// </summary>
        public event DataEventHandler<bool> IsAvailableChanged;
            
        public event EventHandler ProductOffersWereShown = EmptyDelegate.For<EventHandler>();
        public event EventHandler MarketplaceSettingsChanged = EmptyDelegate.For<EventHandler>();
        public event EventHandler ProductOffersChanged = EmptyDelegate.For<EventHandler>();
        
        /// <summary>
        /// If the settings are missing or disabled, the marketplace is unavailable whatever else
        /// holds. When enabled, either a recorded first show or a non-empty offer list is enough.
        /// For example, enabled with no offers and not yet shown gives false, while enabled and
        /// already shown gives true even with zero offers.
        /// </summary>
        public bool IsAvailable => IsEnabled && (_marketplaceWasShown || HasProductOffers);
        public bool HasProductOffers { get; private set; }

        /// <summary>
        /// This returns true until the shown flag is set, either read from the status service or
        /// set by RememberMarketplaceWasShown.
        /// </summary>
        public bool HasMarketplaceShownFirstTime() => !_marketplaceWasShown;

        /// <summary>
        /// Offers are marked shown and ProductOffersWereShown is raised on every call. The flag is
        /// persisted to the status service and traced only on the first call in this instance;
        /// after that the early return skips it.
        /// </summary>
        public void RememberMarketplaceWasShown(IEnumerable<MarketplaceProductOffer> offers)
            {
            if (_marketplaceStatus.IsAvailable)
                MarkShownOffers(offers);

            ProductOffersWereShown(this, EventArgs.Empty);
            if (_marketplaceWasShown)
                return;

            Tracer.TraceInformation("Remember that marketplace was shown");
            if (_marketplaceStatus.IsAvailable)
                _marketplaceStatus.ServiceInstance.SetMarketplaceShown();

            _marketplaceWasShown = true;
            }

        /// <summary>
        /// A forced refresh reloads the cache but raises no events, unlike OnProductOffersChanged.
        /// The deep copies are taken under the lock so callers can modify the result without
        /// touching the shared cache.
        /// </summary>
        public IEnumerable<MarketplaceProductOffer> ProductOffers(bool forceUpdate = false)
            {
            if (forceUpdate)
                {
                RefreshProductOffers();
                }

            lock (_lock)
                {
                return _productOfferContents.Select(offer => offer.DeepCopy()).ToArray();
                }
            }
        
        /// <summary>
        /// This takes a snapshot array under the lock, so later refreshes do not change what the
        /// caller sees.
        /// </summary>
        public IEnumerable<string> CachedProductOffersContentIds()
            {
            lock (_lock)
                {
                return _productOfferContents.Select(offer => offer.ContentId).ToArray();
                }
            }

        /// <summary>
        /// The content manager's own result is passed back unchanged after it is logged together
        /// with the three ids.
        /// </summary>
        public bool MarkProductOfferAsShown(string offerId, string offerContentId, string promoContentId)
            {
            bool result = _offerContentManager.ServiceInstance.MarkOfferAsShown(offerId, offerContentId, promoContentId);
            Tracer.TraceInformation($"In {nameof(MarketplaceService)}: the result of {nameof(IMarketplaceContentManager.MarkOfferAsShown)}(OfferId = {offerId}, " +
                                    $"OfferContentId = {offerContentId}, " +
                                    $"PromoContentId = {promoContentId}) is {result}");
            return result;
            }

        public bool MarkProductOfferAsRead(string offerId, string offerContentId, string promoContentId)
            {
            bool result = _offerContentManager.ServiceInstance.MarkOfferAsRead(offerId, offerContentId, promoContentId);
            Tracer.TraceInformation($"In {nameof(MarketplaceService)}: the result of {nameof(IMarketplaceContentManager.MarkOfferAsRead)}(OfferId = {offerId}, " +
                                    $"OfferContentId = {offerContentId}, " +
                                    $"PromoContentId = {promoContentId}) is {result}");
            return result;
            }

        /// <summary>
        /// When the status service is unavailable this is false. Otherwise the service writes the
        /// answer through the ref argument, and its return value is not used.
        /// </summary>
        public bool HasNewProductOffers
            {
            get
                {
                bool result = false;
                if (_marketplaceStatus.IsAvailable)
                    _marketplaceStatus.ServiceInstance.HaveNewOffers(ref result);

                return result;
                }
            }

        /// <summary>
        /// Each access re-reads the persisted flag, so this can turn true after another component
        /// records the show.
        /// </summary>
        public bool GetMarketplaceShownState
            {
            get
                {
                ReadMarketplaceShownStatus();
                return _marketplaceWasShown;
                }
            }

        /// <summary>
        /// The lookup runs on the thread pool, so GetOfferLicensesInfo reads the UCP status and
        /// license cache off the caller's thread.
        /// </summary>
        public Task<NorveVia.UI.Framework.Eka.Optional.Option<AggregatedLicenseInfo>> GetAggregatedLicenseInfoAsync()
            {
            return Task.Run(GetOfferLicensesInfo);
            }

        public NorveVia.UI.Framework.Eka.Optional.Option<MarketplaceSettings> GetMarketplaceSettings()
            {
            return _marketplaceSettings.GetContent();
            }

        #region Private methods

        private bool IsUcpStatusRegistered => _ucpService.UcpConnectionStatus.IsRegistered();

        /// <summary>
        /// Missing settings content lifts to null, and GetValueOrDefault turns that into false.
        /// </summary>
        private bool IsEnabled => _marketplaceSettings.GetContent().LiftToNullable(settings => settings.Enabled).GetValueOrDefault();

        private void MarkShownOffers(IEnumerable<MarketplaceProductOffer> offers)
            {
            foreach (var offer in offers)
                {
                MarkProductOfferAsShown(offer.OfferId, offer.ContentId, offer.PromoContentId);
                }
            }

        /// <summary>
        /// When the status service is unavailable the field keeps its current value. The ref writes
        /// straight into _marketplaceWasShown, and the Guard.Assert checks the call's success
        /// result.
        /// </summary>
        private void ReadMarketplaceShownStatus()
            {
            if (!_marketplaceStatus.IsAvailable)
                return;

            Guard.Assert(_marketplaceStatus.ServiceInstance.IsMarketplaceShown(ref _marketplaceWasShown), $"{nameof(IMarketplaceStatus)}.{nameof(IMarketplaceStatus.IsMarketplaceShown)}");
            }

        /// <summary>
        /// Offer-change events are subscribed only when the optional subscription service is
        /// present. Settings changes are subscribed unconditionally.
        /// </summary>
        private void SubscribeToChanges()
            {
            if (_contentEventsSubscription.IsAvailable)
                    {
                    _contentEventsSubscription.ServiceInstance.OnMarketplaceOffersChangedEvent += OnProductOffersChanged;
                    }

            _marketplaceSettings.ContentChanged += OnSettingsChangedHandler;
            }

        /// <summary>
        /// Events are raised only when the content manager reports success. A failed or unavailable
        /// fetch leaves subscribers unnotified.
        /// </summary>
        private void OnProductOffersChanged()
            {
            if (!RefreshProductOffers())
                return;

            bool isAvailable = IsAvailable;
            TraceAvailabilityAfterParameterChange(isAvailable, "product offers content", _productOfferContents.Count());
            IsAvailableChanged?.Invoke(this, new DataEventArgs<bool>(isAvailable));

            ProductOffersChanged?.Invoke(this, EventArgs.Empty);
            }

        /// <summary>
        /// The clear and refill happen under the lock, so ProductOffers and
        /// CachedProductOffersContentIds never see a half-filled list. HasProductOffers follows the
        /// list contents even when the call reports failure.
        /// </summary>
        private bool RefreshProductOffers()
            {
            if (!_offerContentManager.IsAvailable)
                {
                Tracer.TraceInformation($"In {nameof(MarketplaceService)}: MarketplaceContentManager is unavailable");
                return false;
                }

            lock (_lock)
                {
                _productOfferContents.Clear();
                bool result = _offerContentManager.ServiceInstance.GetMarketplaceOffers(ref _productOfferContents);
                HasProductOffers = _productOfferContents.Any();
                Tracer.TraceInformation($"In {nameof(MarketplaceService)}: the result of {nameof(IMarketplaceContentManager.GetMarketplaceOffers)} is {result}");
                return result;
                }
            }

        /// <summary>
        /// A null settings value is traced as false. Availability is read from the provider through
        /// IsEnabled, not from the event argument.
        /// </summary>
        private void OnSettingsChangedHandler(object sender, DataEventArgs<MarketplaceSettings> eventArgs)
            {
            bool isAvailable = IsAvailable;
            TraceAvailabilityAfterParameterChange(isAvailable, "marketplace enableness", eventArgs.Value?.Enabled ?? false);
            IsAvailableChanged?.Invoke(this, new DataEventArgs<bool>(isAvailable));

            MarketplaceSettingsChanged?.Invoke(this, EventArgs.Empty);
            }

        private static void TraceAvailabilityAfterParameterChange<TParameterType>(bool isAvailable,
                                                                                  string parameterDescription,
                                                                                  TParameterType parameterValue)
            {
            Tracer.TraceInformation($"Marketplace availability is [{isAvailable}] after {parameterDescription} change to [{parameterValue}]");
            }

        /// <summary>
        /// None is returned when UCP is not registered or the license cache is absent. A
        /// non-default result code is logged as an error and also gives None; only the default code
        /// yields the filled info.
        /// </summary>
        private NorveVia.UI.Framework.Eka.Optional.Option<AggregatedLicenseInfo> GetOfferLicensesInfo()
            {
            if (!IsUcpStatusRegistered || !_marketplaceOfferLicensesCache.IsAvailable)
                {
                Tracer.TraceInformation($"UcpStatusRegistered: {IsUcpStatusRegistered}");
                return NorveVia.UI.Framework.Eka.Optional.Option<AggregatedLicenseInfo>.None;
                }

            var licenseInfo = default(AggregatedLicenseInfo);
            ResultCode resultCode = _marketplaceOfferLicensesCache.ServiceInstance.GetOfferLicensesInfo(out licenseInfo);
            if (resultCode != default(ResultCode))
                {
                Tracer.TraceError($"{nameof(IMarketplaceOfferLicensesCache)}.{nameof(IMarketplaceOfferLicensesCache.GetOfferLicensesInfo)} failed with {resultCode}");
                return NorveVia.UI.Framework.Eka.Optional.Option<AggregatedLicenseInfo>.None;
                }

            return licenseInfo.Optional();
            }

        #endregion

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Marketplace");

        private bool _marketplaceWasShown;
        private readonly OptionalService<IMarketplaceOfferLicensesCache> _marketplaceOfferLicensesCache;
        private readonly OptionalService<IMarketplaceContentManager> _offerContentManager;
        private readonly OptionalService<MarketplaceContentEventsSubscription> _contentEventsSubscription;
        private readonly OptionalService<IMarketplaceStatus> _marketplaceStatus;
        private readonly UcpService _ucpService;
        private readonly IpmContentProvider<MarketplaceSettings> _marketplaceSettings;

        /// <summary>
        /// This field is not readonly because GetMarketplaceOffers receives it by ref and may
        /// replace the instance.
        /// </summary>
        private IList<MarketplaceProductOffer> _productOfferContents;

        /// <summary>
        /// This lock guards _productOfferContents and the HasProductOffers update made during a
        /// refresh.
        /// </summary>
        private readonly object _lock = new object();
        }
    }
