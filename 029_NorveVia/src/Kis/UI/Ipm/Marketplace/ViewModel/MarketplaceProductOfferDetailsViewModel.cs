/*
 * Loads a marketplace product offer from the region context parameters and exposes it for the
 * offer details view, together with its license state, markers, nested offers, purchase action and
 * a bundle link command. The offer is loaded once from the constructor and again each time the
 * main window renavigation event fires; that handler is attached in OnNavigatedTo and removed in
 * OnNavigatedFrom. A reload rebuilds all derived state only when the offer's ContentId differs
 * from the one already shown, then notifies every binding and sends a shown statistics event.
 * Further statistics events go out through the event sender when the bundle command runs or the
 * selected nested offer changes, and ModifyEvent attaches the full offer data to events built
 * through this view model.
 */
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel.Factories;
using NorveVia.Kis.UI.Services.Marketplace;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.ViewNavigation.Context;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
    [UiEventStatistics(Send = Send.Manually)]
    public sealed class MarketplaceProductOfferDetailsViewModel : InteractionObject, INavigationAware, IUiEventModifier
    {
        /// <summary>
        /// Key under which the parameters retriever looks up the ProductOfferDetailsParameters; its
        /// value is the constant's own name.
        /// </summary>
        public const string ProductOfferDetailsParameter = nameof(ProductOfferDetailsParameter);
        /// <summary>
        /// Copied from the special markers on each reload and read by OpenBundleCommand when it
        /// runs, so the command targets the most recently loaded offer.
        /// </summary>
        private string _bundleContentId;
        /// <summary>
        /// Backs most pass-through properties below, so they read whichever offer the last reload
        /// stored.
        /// </summary>
        private MarketplaceProductOffer _productOffer;
        private MarketplaceProductOfferItemViewModel _selectedProductOffer;
        private ProductOfferMarkerParameters _offerSpecialMarkers;
        private ProductOfferLicenseParameters _licenseParams;
        private readonly ViewNavigator _viewNavigator;
        private readonly MainWindowRenavigationService _mainWindowRenavigationService;
        private readonly RegionContextParametersRetriever _parametersRetriever;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        /// <summary>
        /// Builds one offer item; the first argument is true for items made from nested offers and
        /// false for the single item made from the offer itself.
        /// </summary>
        private readonly Func<bool, MarketplaceProductOffer, Guid, ProductOfferLicenseParameters, ProductOfferMarkerParameters, MarketplaceProductOfferItemViewModel> _marketplaceProductOfferItemViewModelFactory;
        private readonly MarketplaceOfferActionViewModelFactory _marketplaceOfferActionViewModelFactory;
        private readonly MarketplaceUiDataEventFactory _uiEventDataFactory;
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Marketplace");

        public MarketplaceProductOfferDetailsViewModel(
          RegionContextParametersRetriever parametersRetriever,
          ViewNavigator viewNavigator,
          MainWindowRenavigationService mainWindowRenavigationService,
          KisUiEventFactory uiEventFactory,
          IUiEventSender uiEventSender,
          MarketplaceUiDataEventFactory uiEventDataFactory,
          Func<bool, MarketplaceProductOffer, Guid, ProductOfferLicenseParameters, ProductOfferMarkerParameters, MarketplaceProductOfferItemViewModel> marketplaceProductOfferItemViewModelFactory,
          MarketplaceOfferActionViewModelFactory marketplaceOfferActionViewModelFactory)
        {
            _marketplaceProductOfferItemViewModelFactory = marketplaceProductOfferItemViewModelFactory.EnsureArgumentIsNotNull(nameof(marketplaceProductOfferItemViewModelFactory));
            _marketplaceOfferActionViewModelFactory = marketplaceOfferActionViewModelFactory.EnsureArgumentIsNotNull(nameof(marketplaceOfferActionViewModelFactory));
            _parametersRetriever = parametersRetriever.EnsureArgumentIsNotNull(nameof(parametersRetriever));
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
            _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull(nameof(uiEventFactory));
            _uiEventSender = uiEventSender.EnsureArgumentIsNotNull(nameof(uiEventSender));
            _uiEventDataFactory = uiEventDataFactory.EnsureArgumentIsNotNull(nameof(uiEventDataFactory));
            _mainWindowRenavigationService = mainWindowRenavigationService.EnsureArgumentIsNotNull(nameof(mainWindowRenavigationService));
            // Runs last because loading reads every dependency assigned above; _productOffer is
            // still null here, so the ContentId comparison sees null against the parameter's
            // value.
            UpdateOfferInfo();
        }

        /// <summary>
        /// Holds a deferred LINQ query over the loaded offer's nested offers, so the names are
        /// produced again on each enumeration.
        /// </summary>
        public IEnumerable<string> NestedOfferNames { get; private set; }

        public ObservableCollection<MarketplaceProductOfferItemViewModel> NestedOffers { get; private set; }

        public MarketplaceProductOfferItemViewModel SelectedProductOffer
        {
            get => _selectedProductOffer;
            // The callback re-raises the change notification and sends selection statistics only
            // for a non-null item; clearing the selection sends nothing.
            set => SetProperty(ref _selectedProductOffer, value, () =>
            {
                RaisePropertyChanged(nameof(SelectedProductOffer));
                if (_selectedProductOffer != null)
                {
                    SendSelectedOfferChangedStatistics(_selectedProductOffer.OfferId);
                }
            });
        }

        public MarketplaceOfferActionViewModel OfferAction { get; private set; }

        public ICommand OpenBundleCommand { get; private set; }

        public bool HasBundleLink { get; private set; }

        public bool IsBundle => _productOffer.IsBundle;

        public ContentType BenefitDescriptionType { get; private set; }

        public string BenefitDescription => _productOffer.BenefitDescription;

        public string ContentId => _productOffer.ContentId;

        public string PromoContentId => _productOffer.PromoContentId;

        public string ProductName
        {
            // A non-blank BundlePopupName wins; an empty or whitespace-only one falls back to
            // ProductName.
            get => _productOffer.BundlePopupName.IsNotNullOrWhiteSpace() ? _productOffer.BundlePopupName : _productOffer.ProductName;
        }

        public string ProductId => _productOffer.ProductId;

        public string OfferId => _productOffer.OfferId;

        public string PurchaseCustomTitle => _productOffer.PurchaseButtonTitle;

        public DateTime? ProductLicenseExpirationDate { get; private set; }

        public uint LicenseTotalDaysLeft { get; private set; }

        /// <summary>
        /// An offer with no expiration date is reported as unlimited.
        /// </summary>
        public bool IsUnlimitedLicense => !ProductLicenseExpirationDate.HasValue;

        public MarketplaceProductOfferLicenseStatus ProductLicenseStatus { get; private set; }

        /// <summary>
        /// Any license status other than the enum's zero value counts as active.
        /// </summary>
        public bool IsLicenseActive => ProductLicenseStatus != 0;

        public bool IsRecommended { get; private set; }

        public bool IsNew { get; private set; }

        public bool SkipSpecialParams { get; private set; }

        internal Guid TrackingId { get; private set; }

        /// <summary>
        /// Promoted offers report "not applicable"; otherwise the boolean's text, "True" or
        /// "False", is sent.
        /// </summary>
        private string IsNewForStatistics => SkipSpecialParams ? "not applicable" : IsNew.ToString();

        void IUiEventModifier.ModifyEvent(UiEventBuilder builder)
        {
            // Fills the event with the offer, markers, license data and tracking id captured by
            // the last reload.
            builder.SetData(_uiEventDataFactory.CreateOfferDetailsFullDataEvent(_productOffer, _offerSpecialMarkers, _licenseParams, IsNewForStatistics, TrackingId));
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The handler ignores the navigation context and simply re-reads the parameters, so a
            // renavigation to a different offer reuses this instance.
            _mainWindowRenavigationService.RenavigationEvent += new Action<NavigationContext>(UpdateOfferInfo);
        }

        private void UpdateOfferInfo(NavigationContext navigationContext) => UpdateOfferInfo();

        private void UpdateOfferInfo()
        {
            // Parameters are read afresh on every call rather than cached, so the region context
            // is the source of truth.
            ProductOfferDetailsParameters offerParameter = _parametersRetriever.ExtractParameter<ProductOfferDetailsParameters>(ProductOfferDetailsParameter);
            // Renavigation to the same ContentId leaves all state, including the current
            // selection, untouched and sends no second shown event.
            if (_productOffer?.ContentId != offerParameter.ProductOffer.ContentId)
            {
                _productOffer = offerParameter.ProductOffer;
                TrackingId = offerParameter.TrackingId;
                _licenseParams = offerParameter.LicenseParameters;
                _offerSpecialMarkers = offerParameter.SpecialMarkerParameters;
                ProductLicenseExpirationDate = _licenseParams.ExpirationDate;
                ProductLicenseStatus = _licenseParams.LicenseStatus;
                IsRecommended = _offerSpecialMarkers.IsRecommended;
                IsNew = _offerSpecialMarkers.IsNew;
                _bundleContentId = _offerSpecialMarkers.BundleContentId;
                // Example: a bundle content id of "x" on an offer that is not itself a bundle and
                // whose license status is the zero value gives true; an active license hides the
                // link.
                HasBundleLink = _bundleContentId.IsNotNullOrWhiteSpace() && !IsBundle && !IsLicenseActive;
                SkipSpecialParams = _offerSpecialMarkers.IsPromoted;
                // Days left are computed only for a valid license with an expiration date; in
                // every other case this value is not assigned here.
                if (ProductLicenseStatus == MarketplaceProductOfferLicenseStatus.ValidLicense && ProductLicenseExpirationDate.HasValue)
                {
                    LicenseTotalDaysLeft = ProductOfferLicenseStatusUtils.GetLicenseDaysLeft(ProductLicenseExpirationDate.Value);
                }
                // Html tells the view to render the description; Empty is chosen for null or
                // whitespace text.
                BenefitDescriptionType = BenefitDescription.IsNotNullOrWhiteSpace() ? ContentType.Html : ContentType.Empty;
                NestedOfferNames = _productOffer.NestedOffers.Select(offer => offer.ProductName);
                // Every nested item shares the parent's tracking id, license parameters and
                // markers.
                NestedOffers = new ObservableCollection<MarketplaceProductOfferItemViewModel>(_productOffer.NestedOffers.Select(offer =>
                {
                    return _marketplaceProductOfferItemViewModelFactory.Invoke(true, offer, TrackingId, _licenseParams, _offerSpecialMarkers);
                }));
                MarketplaceProductOfferDetailsViewModel obj = this;
                ObservableCollection<MarketplaceProductOfferItemViewModel> nestedOffers = NestedOffers;
                MarketplaceProductOfferItemViewModel offerItemViewModel;
                if (nestedOffers == null)
                {
                    offerItemViewModel = null;
                }
                else
                {
                    // With no nested offers this yields null, which falls through to building one
                    // item from the offer itself.
                    offerItemViewModel = nestedOffers.FirstOrDefault();
                }
                if (offerItemViewModel == null)
                {
                    offerItemViewModel = _marketplaceProductOfferItemViewModelFactory.Invoke(false, _productOffer, TrackingId, _licenseParams, _offerSpecialMarkers);
                }
                // The field is written directly, bypassing the setter, so the initial selection
                // sends no selection statistics; RaiseAllPropertiesChanged below notifies the view
                // instead.
                obj._selectedProductOffer = offerItemViewModel;
                // A new action view model is made per loaded offer, carrying the same statistics
                // values this class reports.
                OfferAction = _marketplaceOfferActionViewModelFactory.Create(_productOffer, IsNewForStatistics, TrackingId, _offerSpecialMarkers, _licenseParams);
                OpenBundleCommand = new DelegateCommand(() =>
                {
                    // Statistics are sent before navigation so the click is recorded even though
                    // the view changes.
                    SendCommandStatistics(OpenBundleCommand, "OpenBundleCommand");
                    _viewNavigator.ShowMarketplace(_bundleContentId);
                });
                // Bindings are refreshed before the shown event so both observe the newly loaded
                // offer.
                RaiseAllPropertiesChanged();
                SendShownStatistics();
            }
        }

        /// <summary>
        /// Returning true makes Prism reuse this instance for every navigation to the view rather
        /// than creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Removes the handler added in OnNavigatedTo; the new delegate matches the old one
            // because both wrap the same method on the same instance.
            _mainWindowRenavigationService.RenavigationEvent -= new Action<NavigationContext>(UpdateOfferInfo);
        }

        private void SendShownStatistics()
        {
            // Reports the details window as shown in the marketplace group, tagging the event with
            // this view model and, for bundle offers, with the Bundle offer type.
            UiEvent @event = _uiEventFactory.CreateWindowShownEvent(this, NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction.Action,
                      NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup.Marketplace,
                      NorveVia.UI.Core.Shared.Statistics.UiStatisticsFeature.UiServices, builder =>
                      {
                          builder.AppendViewModel(this);
                          if (IsBundle)
                          {
                              builder.AppendEnum(ProductOfferType.Bundle);
                          }
                      });
            _uiEventSender.Send(@event);
        }

        private void SendCommandStatistics(ICommand command, string commandName)
        {
            CommandInfo commandInfo = new CommandInfo(command, commandName, this, (object)null, false);
            // Records the command as a click event under the UI services feature.
            UiEvent @event = _uiEventFactory.CreateClickEvent(commandInfo, NorveVia.UI.Core.Shared.Statistics.UiStatisticsFeature.UiServices);
            _uiEventSender.Send(@event);
        }

        private void SendSelectedOfferChangedStatistics(string offerId)
        {
            // Describes the bundle being browsed: the parent offer's content ids and statistics
            // flags plus the id of the offer just selected.
            MarketplaceBundleOfferData offerData = new MarketplaceBundleOfferData()
            {
                ContentID = ContentId,
                PromoContentID = PromoContentId,
                IsNew = IsNewForStatistics,
                IsRecommended = IsRecommended,
                OfferShown = offerId
            };
            // Every nested offer's ContentId is listed, so the event shows which offers the
            // selection was made among.
            offerData.Offers.AddRange(_productOffer.NestedOffers.Select(offer => offer.ContentId));
            MarketplaceBundleOfferActionData actionData = new MarketplaceBundleOfferActionData
            {
                TrackingId = TrackingId.ToString(),
                BundleDetails = offerData
            };
            // Selecting a nested offer is reported as a tab menu click carrying the tracking id
            // and bundle details.
            UiEvent @event = _uiEventFactory.CreateTabMenuClickEvent(this, actionData, NorveVia.UI.Core.Shared.Statistics.UiStatisticsFeature.UiServices);
            _uiEventSender.Send(@event);
        }
    }
}
