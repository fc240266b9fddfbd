/*
 * Represents a free license. Its optional native free-mode info decides the computed state and
 * whether selling buttons are hidden, and without that info it behaves as a plain free license.
 * The constructor stores the info, refreshes the state and logs it.
 */
using System;

using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;


namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
    using eka = NorveVia.Platform.NativeInterop.Eka;
public sealed class FreeLicenseType : BaseLicenseType
{
    public FreeLicenseType(
        eka.VpnClient.LicenseV2.LicenseInfo licenseInfo,
        ProductUrlProvider productUrlProvider,
        Lazy<eka.Ksde.ISubscriptionUrlProvider> subscriptionUrlProvider,
        LicenseStateEvaluator licenseStateEvaluator,
        UcpService ucpService,
        IBundleService bundleService)
        : base(licenseInfo, productUrlProvider, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
    {
        // Kept as an Option, so an absent free-mode info is accepted rather than asserted.
        _freeModeInfo = licenseInfo.FreeModeInfo;

        RefreshLicenseState();
        
        TraceLicenseInfo();
    }

    public override bool IsActive => true;

    /// <summary>
    /// Falls back to the base class answer when no free-mode info came with the license.
    /// </summary>
    public override bool HideSellingButtons => _freeModeInfo.HasValue ? _freeModeInfo.Value.HideSellingButtons : base.HideSellingButtons;

    public override void TraceLicenseInfo()
    {
        // Cast to a nullable so the trace prints an empty reason when the info is absent.
        var freeModeReason = _freeModeInfo.HasValue ? (eka.VpnClient.LicenseV2.FreeModeReason?)_freeModeInfo.Value.FreeModeReason : null;

        Tracer.TraceInformation(
            $"License is Free. FreeModeInfo available: {_freeModeInfo.HasValue}, FreeModeReason={freeModeReason}" +
            $". LicenseState={LicenseState}");
    }

    protected override LicenseState CoreCalculateLicenseState()
    {
        if (!_freeModeInfo.HasValue)
        {
            return LicenseState.FreeLicense;
        }

        // The Default reason and a missing info both map to FreeLicense. An unknown reason is
        // logged, reported through Guard.Fail and answered with NoLicense.
        switch (_freeModeInfo.Value.FreeModeReason)
        {
            case eka.VpnClient.LicenseV2.FreeModeReason.Default:
                return LicenseState.FreeLicense;

            case eka.VpnClient.LicenseV2.FreeModeReason.DetachDueToExpired:
                return LicenseState.DetachedFromLicense;

            case eka.VpnClient.LicenseV2.FreeModeReason.DeviceLimitReached:
                return LicenseState.DeviceLimitReached;

            default:
                TraceLicenseInfo();
                Guard.Fail($"Unexpected FreeModeReason={_freeModeInfo.Value.FreeModeReason}");
                return LicenseState.NoLicense;
        }
    }

    private readonly Option<eka.VpnClient.LicenseV2.FreeModeInfo> _freeModeInfo;
}

}
