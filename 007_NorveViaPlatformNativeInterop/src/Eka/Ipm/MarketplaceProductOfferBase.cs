/*
 * Carries the catalogue data of a native marketplace offer: identifiers, texts, links, images,
 * categories, OS compatibility, license defaults and several nested settings structs. It extends
 * CustomizableItem and contributes a typed pointer plus a member-by-member equality test.
 * MarketplaceProductOffer builds on this comparison and calls it first.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 2476750101u)]
    public partial class MarketplaceProductOfferBase : ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// Returns the base's native address typed as the offer-base layout. It shares memory with
        /// every property of the wrapper.
        /// </summary>
        internal unsafe ipm.MarketplaceProductOfferBase* NativePointer()
        {
            return (ipm.MarketplaceProductOfferBase*)GetNativeValue();
        }
        /// <summary>
        /// Rejects null and non-matching types, then tests every member in one `&amp;&amp;` chain,
        /// so the first difference decides and no later getter runs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MarketplaceProductOfferBase marketplaceProductOfferBase = obj as MarketplaceProductOfferBase;
            if (marketplaceProductOfferBase == null)
            {
                return false;
            }
            bool result;
            // The order is the base CustomizableItem comparison, scalar members, then the string
            // and OS lists. Lists compare by length and order, so categories ["a","b"] against
            // ["b","a"] are unequal. After that come the nested ProductPopup, SystemRequirements,
            // Agreements, MessageBoxSettings and NotificationSchedule, each compared by its own
            // Equals, followed by the bundle and benefit members. NotificationSchedule.Equals is
            // virtual, so when the schedule is a NotificationScheduleV2 the V2 rules apply and a
            // plain schedule on the other side compares unequal.
            if (base.Equals(marketplaceProductOfferBase) && OfferId == marketplaceProductOfferBase.OfferId && ProductId == marketplaceProductOfferBase.ProductId && ProductName == marketplaceProductOfferBase.ProductName && ProductIconUri == marketplaceProductOfferBase.ProductIconUri && ProductDescription == marketplaceProductOfferBase.ProductDescription && PurchaseUrl == marketplaceProductOfferBase.PurchaseUrl && PurchaseButtonTitle == marketplaceProductOfferBase.PurchaseButtonTitle && ProductUserManualUrl == marketplaceProductOfferBase.ProductUserManualUrl && ProductDetailsUrl == marketplaceProductOfferBase.ProductDetailsUrl && MarketingImageUri == marketplaceProductOfferBase.MarketingImageUri && MyKServiceId == marketplaceProductOfferBase.MyKServiceId && Priority == marketplaceProductOfferBase.Priority && ProductSubtitle == marketplaceProductOfferBase.ProductSubtitle && ProductManufacturer == marketplaceProductOfferBase.ProductManufacturer && Enumerable.SequenceEqual<string>(ProductCategories, marketplaceProductOfferBase.ProductCategories) && Enumerable.SequenceEqual<string>(ExtraMarketingImageList, marketplaceProductOfferBase.ExtraMarketingImageList) && Enumerable.SequenceEqual<OfferCompatibleOs>(OsCompatibilityList, marketplaceProductOfferBase.OsCompatibilityList) && ProductPopup.Equals(marketplaceProductOfferBase.ProductPopup) && DefaultLicenseObject == marketplaceProductOfferBase.DefaultLicenseObject && DefaultLicenseTerm == marketplaceProductOfferBase.DefaultLicenseTerm && RegistrationDisclaimer == marketplaceProductOfferBase.RegistrationDisclaimer && RegionalRestrictionsDisclaimer == marketplaceProductOfferBase.RegionalRestrictionsDisclaimer && SystemRequirements.Equals(marketplaceProductOfferBase.SystemRequirements) && Agreements.Equals(marketplaceProductOfferBase.Agreements) && Enumerable.SequenceEqual<string>(HighResolutionMarketingImageList, marketplaceProductOfferBase.HighResolutionMarketingImageList) && MessageBoxSettings.Equals(marketplaceProductOfferBase.MessageBoxSettings) && this.NotificationSchedule.Equals(marketplaceProductOfferBase.NotificationSchedule) && IsHidden == marketplaceProductOfferBase.IsHidden && IsBundle == marketplaceProductOfferBase.IsBundle && BundlePopupName == marketplaceProductOfferBase.BundlePopupName && BenefitDescription == marketplaceProductOfferBase.BenefitDescription && BenefitIconUri == marketplaceProductOfferBase.BenefitIconUri)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
