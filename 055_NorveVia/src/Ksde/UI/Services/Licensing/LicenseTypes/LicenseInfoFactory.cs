/*
 * Builds the placeholder license info used by StubLicenseType: NoLicense mode, soft-limited
 * traffic and an empty NoLicenseModeInfo, so code that requires that info finds it present.
 */
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;

public sealed class LicenseInfoFactory
{
    public LicenseInfo CreateNoLicenseStub()
    {
        return new LicenseInfo
        {
            LicenseMode = LicenseMode.NoLicense,
            TrafficMode = TrafficMode.SoftLimited,
            NoLicenseModeInfo = Option.Some(new NoLicenseModeInfo())
        };
    }
}
