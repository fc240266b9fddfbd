/*
 * Builds a statistics event that describes the details of one marketplace offer. The private
 * builder copies the offer's ids, product name, license status, recommended flag and new marker
 * into an offer record. The public method then appends the offer's product categories, which the
 * builder does not set. Finally it places that single record in an offers event tagged with the
 * tracking id.
 */
using System;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel.Factories
{
    public sealed class MarketplaceUiDataEventFactory
    {
        public UiStatisticsData CreateOfferDetailsFullDataEvent(
            MarketplaceProductOffer offer,
            ProductOfferMarkerParameters offerSpecialMarkers,
            ProductOfferLicenseParameters licenseParameters,
            string isNew,
            Guid trackingId)
        {
            var offerData = CreateMarketplaceOfferData(offer, offerSpecialMarkers, licenseParameters, isNew);
            offerData.OfferProductCategoriesList.AddRange(offer.ProductCategories);
            // The Guid goes out in its default ToString form, which has 36 characters: 32 hex
            // digits in five hyphen-separated groups.
            var eventData = new MarketplaceOffersData
            {
                TrackingId = trackingId.ToString(),
            };
            eventData.OfferDetails.Add(offerData);
            return eventData;
        }

        private MarketplaceOfferData CreateMarketplaceOfferData(
            MarketplaceProductOffer offer,
            ProductOfferMarkerParameters offerSpecialMarkers,
            ProductOfferLicenseParameters licenseParameters,
            string isNew)
        {
            return new MarketplaceOfferData
            {
                ContentID = offer.ContentId,
                PromoContentID = offer.PromoContentId,
                ProductName = offer.ProductName,
                ProductId = offer.ProductId,
                MyKServiceId = offer.MyKServiceId,
                OfferId = offer.OfferId,
                ProductLicenseStatus = licenseParameters.LicenseStatus.ToString(),
                IsRecommended = offerSpecialMarkers.IsRecommended,
                IsNew = isNew,
            };
        }
    }
}
