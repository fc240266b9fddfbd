/*
 * Wraps the native base struct of a marketplace bundle offer. It adds bundle texts, icon URIs, a
 * priority, purchase details, and optional message-box and notification-schedule settings to
 * CustomizableItem. Equals is a chain of comparisons: it starts with the base fields, then walks
 * thirteen fields in a fixed order and stops at the first mismatch. The bundle offer and its promo
 * variant call this Equals first and add their own checks after it.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 769434289u)]
    public partial class MarketplaceBundleProductOfferBase : ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// Returns the same address that GetNativeValue gives, typed as this struct; derived types
        /// define their own typed view of that address.
        /// </summary>
        internal unsafe global::ipm.MarketplaceBundleProductOfferBase* NativePointer()
        {
            return (global::ipm.MarketplaceBundleProductOfferBase*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A subclass instance passes this cast, and then only the fields checked here take
            // part in the comparison.
            MarketplaceBundleProductOfferBase other = obj as MarketplaceBundleProductOfferBase;
            if (other == null)
            {
                return false;
            }
            // result starts false and is set true only at the innermost step, so any mismatch
            // along the chain leaves it false.
            bool result = false;
            if (base.Equals(other))
            {
                // Each pair of values is read only after all earlier pairs matched, so a
                // difference in BundleId skips every later native read.
                string bundleId = BundleId;
                string bundleId2 = other.BundleId;
                if (bundleId == bundleId2)
                {
                    string bundleName = BundleName;
                    string bundleName2 = other.BundleName;
                    if (bundleName == bundleName2)
                    {
                        string bundleSubtitle = BundleSubtitle;
                        string bundleSubtitle2 = other.BundleSubtitle;
                        if (bundleSubtitle == bundleSubtitle2)
                        {
                            string bundlePopupName = BundlePopupName;
                            string bundlePopupName2 = other.BundlePopupName;
                            if (bundlePopupName == bundlePopupName2)
                            {
                                string bundleIconUri = BundleIconUri;
                                string bundleIconUri2 = other.BundleIconUri;
                                if (bundleIconUri == bundleIconUri2)
                                {
                                    string bundleDescription = BundleDescription;
                                    string bundleDescription2 = other.BundleDescription;
                                    // Priority is checked in the same step as BundleDescription,
                                    // and only when the descriptions match.
                                    if (bundleDescription == bundleDescription2 && Priority == other.Priority)
                                    {
                                        string benefitDescription = BenefitDescription;
                                        string benefitDescription2 = other.BenefitDescription;
                                        if (benefitDescription == benefitDescription2)
                                        {
                                            string benefitIconUri = BenefitIconUri;
                                            string benefitIconUri2 = other.BenefitIconUri;
                                            if (benefitIconUri == benefitIconUri2)
                                            {
                                                string purchaseUrl = PurchaseUrl;
                                                string purchaseUrl2 = other.PurchaseUrl;
                                                if (purchaseUrl == purchaseUrl2)
                                                {
                                                    string purchaseButtonTitle = PurchaseButtonTitle;
                                                    string purchaseButtonTitle2 = other.PurchaseButtonTitle;
                                                    if (purchaseButtonTitle == purchaseButtonTitle2)
                                                    {
                                                        // The optional settings are compared with the Equals
                                                        // method of Option, not with ==, so the result
                                                        // follows that type's definition of equality.
                                                        Option<MessageBoxSettings> messageBoxSettings = MessageBoxSettings;
                                                        Option<MessageBoxSettings> messageBoxSettings2 = other.MessageBoxSettings;
                                                        if (messageBoxSettings.Equals(messageBoxSettings2))
                                                        {
                                                            // NotificationSchedule is the last field; only a
                                                            // match here makes the offers equal.
                                                            Option<NotificationScheduleV2> notificationSchedule = NotificationSchedule;
                                                            Option<NotificationScheduleV2> notificationSchedule2 = other.NotificationSchedule;
                                                            if (notificationSchedule.Equals(notificationSchedule2))
                                                            {
                                                                result = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Both wrappers stay reachable until here, which covers every native read in the
            // chain, including those made by base.Equals.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
