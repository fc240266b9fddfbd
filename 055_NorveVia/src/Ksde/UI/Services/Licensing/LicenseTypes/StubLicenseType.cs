/*
 * Serves as a placeholder license with no real data. Its info is the no-license stub from
 * LicenseInfoFactory, and its state is always NoLicense. It turns off license details, license
 * management and split tunneling, and reports an empty license id.
 */
using System;

using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using eka = NorveVia.Platform.NativeInterop.Eka;

public sealed class StubLicenseType : BaseLicenseType
{
    /// <summary>
    /// The base class receives the stub info built in the initializer below, so no LicenseInfo is
    /// passed in and the factory resolves this type without an override. The factory is
    /// null-checked inline because it is used before the base constructor runs.
    /// </summary>
    public StubLicenseType(
        LicenseInfoFactory licenseInfoFactory,
        ProductUrlProvider productUrlProvider,
        Lazy<eka.Ksde.ISubscriptionUrlProvider> subscriptionUrlProvider,
        LicenseStateEvaluator licenseStateEvaluator,
        UcpService ucpService,
        IBundleService bundleService)
        : base(Guard.EnsureArgumentIsNotNull(licenseInfoFactory).CreateNoLicenseStub(), productUrlProvider, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
    {
        RefreshLicenseState();

        TraceLicenseInfo();
    }

    public override void TraceLicenseInfo()
    {
        Tracer.TraceInformation(
            $"License is stub. LicenseMode={LicenseMode}, TrafficMode={TrafficMode}" +
            $", LicenseState={LicenseState}");
    }

    public override bool IsLicenseDetailsUrlAvailable => false;

    public override string LicenseId => string.Empty;

    public override bool AllowSplitTunnel => false;

    public override bool CanManageLicense()
    {
        return false;
    }

    protected override LicenseState CoreCalculateLicenseState()
    {
        return LicenseState.NoLicense;
    }
}
