/*
 * Represents one offer tile in a marketplace list. It exposes offer fields read through from
 * MarketplaceProductOffer, previews of nested offers, and the single marker badge to show.
 * ShowDetailsCommand navigates to the detail page with the offer, tracking id, license and marker
 * parameters, then clears the New and Promoted markers. Clearing New asks the marketplace service
 * to mark the offer read and recomputes the badge. Marker parameters are never mutated; each
 * change replaces them with a `with` copy. Click statistics receive the full offer data through
 * IUiEventModifierForClick.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel.Factories;
using NorveVia.Kis.UI.Ipm.Marketplace.View;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.Services.Marketplace;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.ViewNavigation.Parameters;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
    [UiEventStatisticsAttribute(Send = Send.EventOnly)]
    public sealed class MarketplaceProductOfferViewModel : BaseViewModel, IUiEventModifierForClick
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Marketplace");
        private readonly MarketplaceProductOffer _productOffer;
        private readonly ProductOfferLicenseParameters _licenseParams;
        private readonly MarketplaceUiDataEventFactory _uiEventDataFactory;
        private readonly IMarketplaceService _marketplaceService;
        private readonly ViewNavigator _viewNavigator;
        private ProductOfferMarkerParameters _offerSpecialMarkers;

        /// <summary>
        /// Computed in the constructor and recomputed only when IsNew changes through
        /// ChangedNewMarker.
        /// </summary>
        public ProductOfferMarkerType TheMostRightMarkerType { get; private set; } = ProductOfferMarkerType.None;

        internal Guid TrackingId { get; }

        public MarketplaceProductOfferViewModel(
            ViewNavigator viewNavigator,
            IMarketplaceService marketplaceService,
            MarketplaceProductOffer productOffer,
            Guid trackingId,
            ProductOfferLicenseParameters licenseParameters,
            ProductOfferMarkerParameters specialMarkerParameters,
            MarketplaceUiDataEventFactory uiEventDataFactory)
        {
            Guard.ArgumentIsNotNull(marketplaceService, nameof(marketplaceService));
            Guard.ArgumentIsNotNull(productOffer, nameof(productOffer));
            Guard.ArgumentIsNotNull(uiEventDataFactory, nameof(uiEventDataFactory));

            _marketplaceService = marketplaceService;
            _licenseParams = licenseParameters;
            _offerSpecialMarkers = specialMarkerParameters;
            _productOffer = productOffer;
            _uiEventDataFactory = uiEventDataFactory;

            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            TrackingId = trackingId;

            ProductLicenseStatus = licenseParameters.LicenseStatus;
            ServiceId = productOffer.MyKServiceId;

            ProductIcon = ImageProvider.GetImage(productOffer.ProductIconUri);

            ShowDetailsCommand = new DelegateCommand(ShowOfferDetails);

            // Must run after _offerSpecialMarkers and _productOffer are assigned, because the
            // marker checks read IsRecommended, IsBundle and IsNew.
            TheMostRightMarkerType = FindTheMostRightSpecialMarker();

            // Built eagerly by the ObservableCollection constructor. It holds one preview per
            // nested offer, each with that offer's name and icon.
            NestedOffersPreviewInfo = new ObservableCollection<NestedOfferPreviewInfoViewModel>(productOffer.NestedOffers
                .Select(offer =>
                {
                    var icon = ImageProvider.GetImage(offer.ProductIconUri);
                    var offerName = offer.ProductName;
                    return new NestedOfferPreviewInfoViewModel(offerName, icon);
                }));
        }

        public ObservableCollection<NestedOfferPreviewInfoViewModel> NestedOffersPreviewInfo { get; }

        public bool IsBundle => _productOffer.IsBundle;
        public ImageSource ProductIcon { get; }
        public uint ServiceId { get; }
        public string ContentId => _productOffer.ContentId;
        public string PromoContentId => _productOffer.PromoContentId;

        public string ProductName => _productOffer.ProductName;
        public string ProductId => _productOffer.ProductId;
        public string ProductSubtitle => _productOffer.ProductSubtitle;
        public bool HasProductSubtitle => ProductSubtitle.IsNotNullOrWhiteSpace();
        public string ProductDescription => _productOffer.ProductDescription;
        public string OfferId => _productOffer.OfferId;
        public IList<string> ProductCategories => _productOffer.ProductCategories;

        public MarketplaceProductOfferLicenseStatus ProductLicenseStatus { get; }

        public bool IsRecommended => _offerSpecialMarkers.IsRecommended;

        public bool IsNew
        {
            get => _offerSpecialMarkers.IsNew;
            set
            {
                // Assigning the current value does nothing. When the marker is cleared, the
                // service is asked to mark the offer, content and promo ids as read, and the local
                // marker changes whichever result the call returns.
                if (value != _offerSpecialMarkers.IsNew)
                {
                    if (!value && _marketplaceService.MarkProductOfferAsRead(OfferId, ContentId, PromoContentId))
                        ChangedNewMarker(value);
                    else
                        ChangedNewMarker(value);
                }
            }
        }

        public bool IsPromoted
        {
            get => _offerSpecialMarkers.IsPromoted;
            set
            {
                // Any value that differs from the current one stores false. Example: current true,
                // set false gives false; current false, set true stays false.
                if (value != _offerSpecialMarkers.IsPromoted)
                    _offerSpecialMarkers = _offerSpecialMarkers with { IsPromoted = false };
            }
        }

        public DelegateCommand ShowDetailsCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Explicit implementation that attaches the full offer data to click events, passing IsNew
        /// as "True" or "False".
        /// </summary>
        void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
        {
            builder.SetData(_uiEventDataFactory.CreateOfferDetailsFullDataEvent(_productOffer, _offerSpecialMarkers, _licenseParams, IsNew.ToString(), TrackingId));
        }

        internal string DumpOffer()
        {
            return _productOffer.Dump();
        }

        private void ShowOfferDetails()
        {
            // Built before the markers are cleared. Since later changes replace
            // _offerSpecialMarkers with a new copy, the detail page keeps the markers as they were
            // at click time.
            var detailsParameters = new ProductOfferDetailsParameters(_productOffer, TrackingId, _licenseParams, _offerSpecialMarkers);
            _viewNavigator.ShowMarketplaceOfferItem(detailsParameters);
            // Clearing New here triggers the service call and the badge recomputation in the IsNew
            // setter.
            IsNew = false;
            IsPromoted = false;
            Tracer.TraceInformation($"Product offer details were shown: {OfferId}");
        }

        private void ChangedNewMarker(bool newMarker)
        {
            // Replaces the marker record, recomputes the badge from it, and then notifies for both
            // properties so the view updates together.
            _offerSpecialMarkers = _offerSpecialMarkers with { IsNew = newMarker};
            TheMostRightMarkerType = FindTheMostRightSpecialMarker();
            RaisePropertyChanged(nameof(IsNew));
            RaisePropertyChanged(nameof(TheMostRightMarkerType));
        }

        /// <summary>
        /// Returns the lowest enum value, other than None, among the markers whose checks pass. It
        /// returns None when no check passes. With distinct values, the list order does not change
        /// the result.
        /// </summary>
        private ProductOfferMarkerType FindTheMostRightSpecialMarker()
        {
            var orderedMarkersQueue = new List<SpecialMarkerCheck>
            {
                new(ProductOfferMarkerType.Recommended, () => IsRecommended),
                new(ProductOfferMarkerType.Bundle, () => IsBundle),
                new(ProductOfferMarkerType.New, () => IsNew)
            };
            var resultMarker = ProductOfferMarkerType.None;

            foreach (var markerData in orderedMarkersQueue)
            {
                if (!markerData.CheckAction())
                    continue;

                var currentMarkerType = markerData.MarkerType;

                // The first passing marker is taken outright. Each later passing marker replaces
                // it only if its enum value is lower.
                if (resultMarker > ProductOfferMarkerType.None && resultMarker > currentMarkerType)
                    resultMarker = currentMarkerType;
                else if (resultMarker == ProductOfferMarkerType.None)
                    resultMarker = currentMarkerType;
            }

            return resultMarker;
        }

        /// <summary>
        /// Pairs a marker type with a predicate that is evaluated only when the loop runs, so each
        /// check reads the property values current at that moment.
        /// </summary>
        private class SpecialMarkerCheck
        {
            public SpecialMarkerCheck(ProductOfferMarkerType markerType, Func<bool> checkAction)
            {
                MarkerType = markerType;
                CheckAction = checkAction;
            }

            public ProductOfferMarkerType MarkerType { get; }
            public Func<bool> CheckAction { get; }
        }
    }
}
