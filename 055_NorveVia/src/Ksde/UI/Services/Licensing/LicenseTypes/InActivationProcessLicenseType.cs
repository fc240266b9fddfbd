/*
 * Wraps another license type while activation is in progress, so the computed state is always
 * ActivationInProgress, whatever the inner license would report. The inner license and a
 * LicenseTypeFactory are handed to the wrapping base class.
 */
using System;

using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
using eka = NorveVia.Platform.NativeInterop.Eka;
public sealed class InActivationProcessLicenseType : WrappedLicenseType
{
    public InActivationProcessLicenseType(
        BaseLicenseType internalLicenseType,
        ProductUrlProvider productUrlProvider,
        LicenseTypeFactory licenseTypeFactory,
        Lazy<eka.Ksde.ISubscriptionUrlProvider> subscriptionUrlProvider,
        LicenseStateEvaluator licenseStateEvaluator,
        UcpService ucpService,
        IBundleService bundleService)
        : base(
            internalLicenseType,
            productUrlProvider,
            licenseTypeFactory,
            subscriptionUrlProvider,
            licenseStateEvaluator,
            ucpService,
            bundleService)
    {
        RefreshLicenseState();

        TraceLicenseInfo();
    }

    public override void TraceLicenseInfo()
    {
        // Logs the constant directly rather than reading LicenseState, which holds the same value
        // here.
        Tracer.TraceInformation(
            $"License is in activation process. License state is {LicenseState.ActivationInProgress}.");
    }

    protected override LicenseState CoreCalculateLicenseState() => LicenseState.ActivationInProgress;
}

}
