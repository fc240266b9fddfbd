using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// The native MarketplaceOfferData vector that MarketplaceOffersData.OfferDetails views, under the
    /// name that property gives it.
    /// </summary>
    internal class lr : MarketplaceOfferDataVector
    {
        public lr(IStructHolder holder) : base(holder)
        {
        }
    }
}
