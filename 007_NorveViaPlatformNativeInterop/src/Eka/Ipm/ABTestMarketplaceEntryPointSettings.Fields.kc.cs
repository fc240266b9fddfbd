// The field of ABTestMarketplaceEntryPointSettings that its Equals reads.
// The layout of ipm.ABTestMarketplaceEntryPointSettings is inferred from the callers: the fields in the order
// its Equals touches them.
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public unsafe partial class ABTestMarketplaceEntryPointSettings
    {
        public MarketplaceEntryPointType Type
        {
            get
            {
                MarketplaceEntryPointType result = (MarketplaceEntryPointType)v()->type;
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace ipm
{
    public unsafe partial struct ABTestMarketplaceEntryPointSettings
    {
        internal uint type;
    }
}
