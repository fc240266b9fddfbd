using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

// Records the struct factory (054's ContructFactory) makes by id and no file held. Ids from its
// switch; no caller reads a field of them, so they carry none.

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 108017544u)]
    public class NetworkSettings : EkaStruct, IUnknownStruct
    {
        internal unsafe NetworkSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 108017544u)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    [NativeStructInfo(Id = 3245686980u)]
    public class LicenseInfo : EkaStruct, IUnknownStruct
    {
        internal unsafe LicenseInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3245686980u)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [NativeStructInfo(Id = 42660891u)]
    public class LicenseLimitations : EkaStruct, IUnknownStruct
    {
        internal unsafe LicenseLimitations(IStructHolder owner, void* pointer)
            : base(owner, pointer, 42660891u)
        {
        }
    }

    [NativeStructInfo(Id = 2864652060u)]
    public class SaasInfo : EkaStruct, IUnknownStruct
    {
        internal unsafe SaasInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2864652060u)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// The optimal-VPN record of an adaptive action, as AdaptiveOnDoubleVpnStatisticsData is the
    /// double-VPN one.
    /// </summary>
    [NativeStructInfo(Id = 2608334334u)]
    public class AdaptiveOnOptimalVpnStatisticsData : OptimalVpnStatisticsData, IUnknownStruct
    {
        internal unsafe AdaptiveOnOptimalVpnStatisticsData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2608334334u)
        {
        }
    }
}
