/*
 * Represents the state with no license. It exposes the native no-license details (reason, original
 * license and traffic modes, VPN provider) to the UI and reports a GUI blocking reason. The
 * constructor requires that info, stores it, refreshes the state and logs it. The computed state
 * is always NoLicense.
 */
using System;

using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
    using eka = NorveVia.Platform.NativeInterop.Eka;
public sealed class NoLicenseType : BaseLicenseType
{
    public NoLicenseType(
        eka.VpnClient.LicenseV2.LicenseInfo licenseInfo,
        ProductUrlProvider productUrlProvider,
        Lazy<eka.Ksde.ISubscriptionUrlProvider> subscriptionUrlProvider,
        LicenseStateEvaluator licenseStateEvaluator,
        UcpService ucpService,
        IBundleService bundleService)
        : base(licenseInfo, productUrlProvider, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
    {
        Guard.ArgumentIsNotNull(licenseInfo, nameof(licenseInfo));
        // The no-license info must be present before it is copied below.
        Guard.Assert(licenseInfo.NoLicenseModeInfo.HasValue, $"{nameof(licenseInfo)}.{nameof(licenseInfo.NoLicenseModeInfo)}.{nameof(licenseInfo.NoLicenseModeInfo.HasValue)}");

        // TraceLicenseInfo reads the properties built on this field, so the field must be set
        // first.
        _noLicenseModeInfo = licenseInfo.NoLicenseModeInfo.Value;

        RefreshLicenseState();

        TraceLicenseInfo();
    }

    /// <summary>
    /// Every instance reports NoLicense as its GUI blocking reason.
    /// </summary>
    public override GuiBlockingReason? GuiBlockingReason => LicenseTypes.GuiBlockingReason.NoLicense;

    /// <summary>
    /// This and the next three overrides pass the native no-license fields straight through.
    /// </summary>
    public override eka.VpnClient.LicenseV2.NoLicenseModeReason? NoLicenseModeReason => _noLicenseModeInfo.Reason;

    public override eka.VpnClient.LicenseV2.LicenseMode? NoLicenseInfoOriginalLicenseMode => _noLicenseModeInfo.OriginalLicenseMode;
    
    public override eka.VpnClient.LicenseV2.TrafficMode? NoLicenseInfoOriginalTrafficMode => _noLicenseModeInfo.OriginalTrafficMode;
    
    public override eka.VpnClient.VpnProvider? NoLicenseInfoVpnProvider => _noLicenseModeInfo.VpnProvider;
    
    public override void TraceLicenseInfo()
    {
        Tracer.TraceInformation(
            $"License is NoLicense. NoLicenseModeReason={NoLicenseModeReason}, NoLicenseInfoVpnProvider={NoLicenseInfoVpnProvider}, " +
            $"NoLicenseInfoOriginalLicenseMode={NoLicenseInfoOriginalLicenseMode}, NoLicenseInfoOriginalTrafficMode={NoLicenseInfoOriginalTrafficMode}");
    }

    protected override LicenseState CoreCalculateLicenseState()
    {
        return LicenseState.NoLicense;
    }

    private readonly eka.VpnClient.LicenseV2.NoLicenseModeInfo _noLicenseModeInfo;
}

}
