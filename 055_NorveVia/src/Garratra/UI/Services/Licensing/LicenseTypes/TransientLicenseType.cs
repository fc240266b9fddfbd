/*
 * Represents a transient license that carries no mode-specific data. Its state is always
 * LicenseState.Transient, and the constructor only triggers the base state refresh and a one-line
 * trace.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Services.Bundle;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
    public sealed class TransientLicenseType : BaseLicenseType
    {
        public TransientLicenseType(
            LicenseInfo licenseInfo,
            ProductUrlProvider productUrlProvider,
            Lazy<ISubscriptionUrlProvider> subscriptionUrlProvider,
            LicenseStateEvaluator licenseStateEvaluator,
            UcpService ucpService,
            IBundleService bundleService)
            : base(licenseInfo, productUrlProvider, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
        {
            RefreshLicenseState();
            TraceLicenseInfo();
        }

        public override void TraceLicenseInfo() => Tracer.TraceInformation("License is Transient");

        /// <summary>
        /// Does not read LicenseInfo at all, so a refresh never changes the result.
        /// </summary>
        protected override LicenseState CoreCalculateLicenseState() => LicenseState.Transient;
    }
}
