using NorveVia.UI.Framework.Analytics.BizLogic;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Platform.UI.Shell.Services
{
    public sealed class FreeProductDetector : IFreeProductDetector
    {
        public FreeProductDetector(ProductType productType)
        {
            // Only Free counts as free, and the value is fixed at construction.
            IsFree = productType == ProductType.DaldarioFreeAntiVirus;
        }

        public bool IsFree { get; }
    }
}
