/*
 * Adds promo, nesting and flag members on top of MarketplaceProductOfferBase for a native
 * marketplace offer. Equality first defers to the base comparison, then checks its own members, so
 * two offers match only when every inherited and added member agrees.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 2222150067u)]
    public partial class MarketplaceProductOffer : MarketplaceProductOfferBase, IUnknownStruct
    {
        /// <summary>
        /// Returns the address the base holds, typed as the derived offer layout.
        /// </summary>
        internal unsafe ipm.MarketplaceProductOffer* NativePointer()
        {
            return (ipm.MarketplaceProductOffer*)GetNativeValue();
        }
        /// <summary>
        /// Null or a non-offer gives false. Otherwise the members are compared left to right,
        /// stopping at the first mismatch.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MarketplaceProductOffer marketplaceProductOffer = obj as MarketplaceProductOffer;
            if (marketplaceProductOffer == null)
            {
                return false;
            }
            bool result;
            // Runs base.Equals first, so a base mismatch skips the rest. SequenceEqual requires
            // NestedOffers to have the same length and order, with each nested offer compared by
            // this same method; it throws if either list is null.
            if (base.Equals(marketplaceProductOffer) && PromoContentId == marketplaceProductOffer.PromoContentId && Enumerable.SequenceEqual<MarketplaceProductOffer>(NestedOffers, marketplaceProductOffer.NestedOffers) && IsNew == marketplaceProductOffer.IsNew && IsRecommended == marketplaceProductOffer.IsRecommended && IsNotificationOverridden == marketplaceProductOffer.IsNotificationOverridden)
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
