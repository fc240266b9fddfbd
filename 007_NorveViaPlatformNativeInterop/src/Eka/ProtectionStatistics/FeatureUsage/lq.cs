using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// The native string vector that MarketplaceOfferData.OfferProductCategoriesList and
    /// MarketplaceOffersData.ProductCategoriesList view, under the name those properties give it.
    /// </summary>
    internal class lq : StringVectorWrapper
    {
        public lq(IStructHolder holder) : base(holder)
        {
        }
    }
}
