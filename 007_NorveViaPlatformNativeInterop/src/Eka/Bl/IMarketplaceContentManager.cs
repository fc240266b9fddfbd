using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using Marketplace = NorveVia.Platform.NativeInterop.Eka.Ipm;
using Ucp = NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Methods to obtain and control marketplace offers.
    /// </summary>
    [Interface(Id = 4053388863)]
    public interface IMarketplaceContentManager : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Gets list of the marketplace offers.
        /// </summary>
        /// <param name="offers">List of marketplace offer objects</param>
        /// <returns>true on success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetMarketplaceOffers(ref System.Collections.Generic.IList<Marketplace.MarketplaceProductOffer> offers);

        /// <summary>
        /// Marks offer as read.
        /// </summary>
        /// <param name="offerId">Id of marketplace offer.</param>
        /// <param name="offerContentId">Id of offer content.</param>
        /// <param name="promoContentId">Id of promo content.</param>
        /// <returns>true on success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool MarkOfferAsRead(string offerId, string offerContentId, string promoContentId);

        /// <summary>
        /// Marks offer as shown to the user.
        /// </summary>
        /// <param name="offerId">Id of marketplace offer.</param>
        /// <param name="offerContentId">Id of offer content.</param>
        /// <param name="promoContentId">Id of promo content.</param>
        /// <returns>true on success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool MarkOfferAsShown(string offerId, string offerContentId, string promoContentId);
    }
}
