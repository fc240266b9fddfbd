using NorveVia.UI.Framework.Analytics.BizLogic;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Platform.UI.Shell.Services
{
    public sealed class FreeProductDetector : IFreeProductDetector
    {
        public FreeProductDetector(ProductType productType)
        {
            // Only NOT_PAID counts as free, and the value is fixed at construction.
            IsFree = productType == ProductType.NOT_PAID;
        }

        public bool IsFree { get; }
    }
}
