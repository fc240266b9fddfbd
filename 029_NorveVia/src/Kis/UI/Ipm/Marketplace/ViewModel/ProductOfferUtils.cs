/*
 * Static helpers that turn marketplace product offers into data for the UI: a merged category set,
 * gallery images, per-offer license status keyed by ContentId, a sorted card order with marker
 * parameters, and links from nested offers to their bundles. ReadAggregatedLicenseInfo builds the
 * license dictionary that SortOffersForCards reads by ContentId, so every offer being sorted needs
 * an entry there. SortOffersForCards builds the marker dictionary, which FillBundleRelatedInfo
 * later updates with bundle content ids. Bundle category lists reuse
 * CreateUniqueCategoryCollection on the nested offers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using NorveVia.Kis.UI.Services.Ui;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Eka.Optional;

using CoreOptionExtension = NorveVia.UI.Core.OptionExtensions;
using System.Windows.Media;
using NorveVia.Kis.UI.Services.Marketplace;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
    public static class ProductOfferUtils
    {
        /// <summary>
        /// Fills the set with the union of all offers' categories and returns true only if no later
        /// offer adds a new category and each later offer's category count equals the union size.
        /// For example, {A,B} then {A,B} gives true; {A,B} then {A} gives false (1 ≠ 2); {A,B} then
        /// {A,C} gives false because the union grows to 3. An empty or single-offer sequence
        /// returns true.
        /// </summary>
        public static bool CreateUniqueCategoryCollection(IEnumerable<MarketplaceProductOffer> productOffers,
            out HashSet<string> productCategories)
        {
            if (!productOffers.Any())
            {
                productCategories = new HashSet<string>();
                return true;
            }

            productCategories = new HashSet<string>(productOffers.First().ProductCategories);

            int previousCount = 0;
            int actualCount = productCategories.Count;
            bool result = true;
            foreach (MarketplaceProductOffer offer in productOffers.Skip(1))
            {
                productCategories.UnionWith(offer.ProductCategories);

                previousCount = actualCount;
                actualCount = productCategories.Count;
                if (previousCount != actualCount || actualCount != offer.ProductCategories.Count())
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Uses only the high-resolution list when it has entries; otherwise uses the main
        /// marketing image followed by the extra images. The flag tells the caller which source was
        /// used.
        /// </summary>
        public static (ObservableCollection<ImageSource> images, bool hasHireResolutionImages)
            GetImagesForGallery(MarketplaceProductOffer productOffer)
        {
            var images = new ObservableCollection<ImageSource>();
            void AddImage(string imageUri)
            {
                // A URI the provider can't load is traced and skipped, so the collection can hold
                // fewer images than URIs.
                ImageSource image = ImageProvider.GetImage(imageUri);
                if (image != null)
                {
                    images.Add(image);
                }
                else
                {
                    Tracer.TraceError($"Could not load {nameof(imageUri)}={imageUri}");
                }
            }

            bool hasHireResolutionImages = false;
            if (productOffer.HighResolutionMarketingImageList.Any())
            {
                productOffer.HighResolutionMarketingImageList.ForEach(AddImage);
                hasHireResolutionImages = true;
            }
            else
            {
                AddImage(productOffer.MarketingImageUri);
                productOffer.ExtraMarketingImageList.ForEach(AddImage);
            }

            return (images, hasHireResolutionImages);
        }

        /// <summary>
        /// Reads license data for every offer and each of its nested offers, keyed by ContentId.
        /// Both returned dictionaries get exactly the same keys. An offer with no aggregated info
        /// or no matching license gets NoLicense, a null expiry date and a null activation id.
        /// </summary>
        public static Dictionary<string, (MarketplaceProductOfferLicenseStatus LicenseStatus, DateTime? DateTime)>
            ReadAggregatedLicenseInfo(IEnumerable<MarketplaceProductOffer> productOffers, Option<AggregatedLicenseInfo> aggregatedLicenseInfo, out Dictionary<string, Guid?> activationLicenseId)
        {
            Dictionary<string, (MarketplaceProductOfferLicenseStatus LicenseStatus, DateTime? ExpirationDateTime)> licenseStatusesAndExpirationDates = new();
            Dictionary<string, Guid?> licenseIdInfo = new();

            void ReadLicenseStatuses(MarketplaceProductOffer offer)
            {
                // A nested offer can appear in several bundles or also at top level. The first
                // entry found is kept, and this check stops Add from throwing on a repeated key.
                if (licenseStatusesAndExpirationDates.ContainsKey(offer.ContentId))
                {
                    return;
                }

                // Matching is by the offer's service id, not by ContentId.
                Option<LicenseInfo> licenseInfo = GetLicenseInfo(aggregatedLicenseInfo, offer.MyKServiceId);
                if (licenseInfo.HasValue)
                {
                    LicenseInfo info = licenseInfo.Value;
                    MarketplaceProductOfferLicenseStatus licenseStatus = ProductOfferLicenseStatusUtils.GetLicenseStatus(info);
                    licenseStatusesAndExpirationDates.Add(offer.ContentId, (licenseStatus, info.CalculatedLicenseExpirationDate));
                    licenseIdInfo.Add(offer.ContentId, info.ServiceSuitableActivationLicenseId);
                }
                else
                {
                    licenseStatusesAndExpirationDates.Add(offer.ContentId,
                        (MarketplaceProductOfferLicenseStatus.NoLicense, (DateTime?)null));
                    licenseIdInfo.Add(offer.ContentId, null);
                }
            }

            productOffers.ForEach(offer =>
            {
                ReadLicenseStatuses(offer);
                offer.NestedOffers.ForEach(ReadLicenseStatuses);
            });

            activationLicenseId = licenseIdInfo;

            return licenseStatusesAndExpirationDates;
        }

        public static void SortOffersForCards(
            MarketplaceProductOffer[] productOffers,
            string promotedOfferId,
            Dictionary<string, (MarketplaceProductOfferLicenseStatus LicenseStatus, DateTime? DateTime)> licenseInfo,
            bool isMarketplaceShownFirstTime,
            IMarketplaceService marketplaceService,
            out MarketplaceProductOffer[] sortedOffers,
            out Dictionary<string, ProductOfferMarkerParameters> specialMarkersParams)
        {
            Dictionary<string/*ContentId*/, ProductOfferMarkerParameters> offerMarkers = new();
            // The key selector has side effects: it records markers and may mark offers as read.
            // Because OrderBy is deferred, these run when the result is turned into an array
            // below. The license indexer throws if an offer has no entry, and a repeated ContentId
            // makes the marker Add throw.
            var bundleInfo = productOffers.ToArray().OrderBy(offer =>
            {
                var licenseStatus = licenseInfo[offer.ContentId].LicenseStatus;

                var isLicenseAbsentOnDeviceOrSiblings = licenseStatus == MarketplaceProductOfferLicenseStatus.NoLicense;
                var /*bool*/ isRecommended = offer.IsRecommended;
                // Recommended and new flags only count for offers with no license, so licensed
                // offers drop to Other priority.
                var isRecommendedByRules = isRecommended && isLicenseAbsentOnDeviceOrSiblings;

                Tracer.TraceInformation($"{nameof(offer.ContentId)}:[{offer.ContentId}], {nameof(MarketplaceProductOfferBase.OfferId)}:[{offer.OfferId}], {nameof(offer.IsBundle)}:[{offer.IsBundle}], Name:[{offer.ProductName}], " +
                    $"{nameof(offer.IsRecommended)}(decided by UI) = {isRecommendedByRules}, {nameof(offer.IsRecommended)}(by BL) = {isRecommended}, LicenseStatus = {licenseStatus}");

                var /*bool*/ isNew = offer.IsNew && isLicenseAbsentOnDeviceOrSiblings;
                // On the first display, an offer that is marked as read here loses its new marker
                // and its New priority at once.
                if (isMarketplaceShownFirstTime)
                {
                    if (marketplaceService.MarkProductOfferAsRead(offer.OfferId, offer.ContentId, offer.PromoContentId))
                    {
                        isNew = false;
                    }
                }

                Tracer.TraceInformation($"{nameof(offer.ContentId)}:[{offer.ContentId}], {nameof(MarketplaceProductOfferBase.OfferId)}:[{offer.OfferId}], {nameof(offer.IsBundle)}:[{offer.IsBundle}], Name:[{offer.ProductName}], " +
                    $"{nameof(offer.IsNew)}(decided by UI) = {isNew}, {nameof(offer.IsNew)}(by BL) = {offer.IsNew}, LicenseStatus = {licenseStatus} {nameof(isMarketplaceShownFirstTime)}={isMarketplaceShownFirstTime}");

                // This only sets the promo marker and does not change the sort order. A blank
                // promoted id never matches any offer.
                var isLicenseRelatedPromoTile = promotedOfferId.IsNotNullOrWhiteSpace() && offer.OfferId == promotedOfferId;

                offerMarkers.Add(offer.ContentId, new ProductOfferMarkerParameters(isRecommendedByRules, isNew, isLicenseRelatedPromoTile, null));

                // Lower enum values sort first: recommended and new gives 1, recommended gives 2,
                // new gives 3, anything else gives 4. Ties are broken by the offer's Priority and
                // then by ordinal product name.
                var prio = isRecommendedByRules
                    ? isNew
                        ? OffersPrio.RecommendedAndNew
                        : OffersPrio.Recommended
                    : isNew
                        ? OffersPrio.New
                        : OffersPrio.Other;
                return prio;
            }).ThenBy(offer => offer.Priority).ThenBy(offer => offer.ProductName, StringComparer.Ordinal);

            // The same dictionary instance is filled during the materialization on the next line,
            // so it is complete by the time the method returns.
            specialMarkersParams = offerMarkers;
            sortedOffers = bundleInfo.ToArray();

            Tracer.TraceInformation($"Prioritized product offers: {sortedOffers.Dump(false, false)}");
        }

        /// <summary>
        /// Expects the marker dictionary from SortOffersForCards. It changes the bundle offers'
        /// category lists in place.
        /// </summary>
        public static void FillBundleRelatedInfo(IEnumerable<MarketplaceProductOffer> offers, Dictionary<string, ProductOfferMarkerParameters> offerMarkers)
        {
            InjectRelationshipWithBundle(offers, offerMarkers);
            CreateBundleCategoryList(offers);
        }

        public static void CreateBundleCategoryList(IEnumerable<MarketplaceProductOffer> offers)
        {
            // The uniqueness result is ignored. The nested categories are appended to whatever the
            // bundle's list already holds.
            offers.Where(offer => offer.IsBundle).ForEach(offer =>
            {
                CreateUniqueCategoryCollection(offer.NestedOffers, out HashSet<string> categories);
                offer.ProductCategories.AddRange(categories);
            });
        }

        /// <summary>
        /// Returns None when there is no aggregated info. Otherwise it wraps the first license
        /// whose ServiceId matches, or the default value when none matches.
        /// </summary>
        public static Option<LicenseInfo> GetLicenseInfo(Option<AggregatedLicenseInfo> aggregatedLicenseInfo, uint serviceId)
        {
            if (!aggregatedLicenseInfo.HasValue)
            {
                return Option<LicenseInfo>.None;
            }

            return CoreOptionExtension.Optional(
                aggregatedLicenseInfo.Value.Licenses.FirstOrDefault(licenseInfo => licenseInfo.ServiceId == serviceId));
        }

        /// <summary>
        /// Shared by the image-loading and sorting traces.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Marketplace");

        /// <summary>
        /// Numbering starts at 1, and ascending order puts recommended-and-new offers first.
        /// </summary>
        private enum OffersPrio
        {
            RecommendedAndNew = 1,
            Recommended,
            New,
            Other
        }

        /// <summary>
        /// For each bundle, sets the bundle's ContentId on the markers of its nested offers. Nested
        /// offers that have no marker are skipped. A nested offer that already has a non-blank
        /// BundleContentId keeps it, so the first bundle in the sequence wins.
        /// </summary>
        private static void InjectRelationshipWithBundle(
            IEnumerable<MarketplaceProductOffer> offers,
            Dictionary<string, ProductOfferMarkerParameters> offerMarkers)
        {
            offers.Where(offer => offer.IsBundle).ForEach(offer =>
            {
                foreach (MarketplaceProductOffer nestedOffer in offer.NestedOffers)
                {
                    if (offerMarkers.ContainsKey(nestedOffer.ContentId) && !offerMarkers[nestedOffer.ContentId].BundleContentId.IsNotNullOrWhiteSpace())
                    {
                        // The `with` expression produces a modified copy, which replaces the
                        // dictionary entry.
                        offerMarkers[nestedOffer.ContentId] =
                            offerMarkers[nestedOffer.ContentId] with { BundleContentId = offer.ContentId };
                    }
                }
            });
        }

        /// <summary>
        /// Treats a ContentId with no entry the same as an explicit NoLicense status.
        /// </summary>
        private static bool IsLicenseAbsent(string contentId,
            Dictionary<string, (MarketplaceProductOfferLicenseStatus LicenseStatus, DateTime? DateTime)> licenseInfo)
        {
            return (!licenseInfo.ContainsKey(contentId) ||
                    licenseInfo[contentId].LicenseStatus == MarketplaceProductOfferLicenseStatus.NoLicense);
        }
    }
}
