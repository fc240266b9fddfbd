/*
 * Represents a license reported as unavailable, and wraps an inner license type built from the
 * license's original mode. The reason in UnavailableLicenseModeInfo decides the state. When master
 * agreements are not accepted, the inner type's state is shown and the GUI gets a blocking reason;
 * the device-limit and detached reasons map to their own states. A refresh updates the inner type
 * first so the wrapper reads its fresh state, and tracing logs the wrapper before handing off to
 * the inner type.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using LicenseInfo = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Services.Bundle;
using LicenseMode = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseMode;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
    public sealed class UnavailableLicenseType : WrappedLicenseType
    {
        public UnavailableLicenseType(
            LicenseInfo licenseInfo,
            ProductUrlProvider productUrlProvider,
            Lazy<ISubscriptionUrlProvider> subscriptionUrlProvider,
            VpnStatementProviderWrapper vpnStatementProviderWrapper,
            LicenseTypeFactory licenseTypeFactory,
            LicenseStateEvaluator licenseStateEvaluator,
            UcpService ucpService,
            IBundleService bundleService)
            : base(licenseInfo, productUrlProvider, licenseTypeFactory, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
        {
            Guard.ArgumentIsNotNull(vpnStatementProviderWrapper, nameof(vpnStatementProviderWrapper));
            Guard.ArgumentIsNotNull(licenseInfo, nameof(licenseInfo));
            // The mode info must be present, because both this constructor and
            // CreateInternalLicenseType read its value.
            Guard.Assert(licenseInfo.UnavailableLicenseModeInfo.HasValue, "licenseInfo.NoLicenseModeInfo.HasValue");

            _unavailableLicenseModeInfo = licenseInfo.UnavailableLicenseModeInfo.Value;

            // Refreshed only after the mode info is stored, because CoreCalculateLicenseState
            // switches on its reason.
            RefreshLicenseState();
            TraceLicenseInfo();
        }

        public override UnavailableLicenseModeReason? UnavailableModeInfoReason => _unavailableLicenseModeInfo.Reason;

        public override VpnProvider? UnavailableModeInfoVpnProvider => _unavailableLicenseModeInfo.VpnProvider;

        public override GuiBlockingReason? GuiBlockingReason
        {
            get
            {
                // Only the agreements reason blocks the GUI; any other reason, or a missing one,
                // gives null.
                switch (UnavailableModeInfoReason)
                {
                    case UnavailableLicenseModeReason.MasterAgreementsNotAccepted:
                        return Licensing.LicenseTypes.GuiBlockingReason.UnavailableByAgreementsNotAccepted;
                }
                return null;
            }
        }

        public override void RefreshLicenseState()
        {
            // The inner type is refreshed first because, for MasterAgreementsNotAccepted, the
            // wrapper's state is copied from InternalLicenseType.LicenseState. This order keeps
            // the two in step.
            InternalLicenseType.RefreshLicenseState();
            base.RefreshLicenseState();
        }

        public override void TraceLicenseInfo()
        {
            // Missing nullable values are logged as the text NULL.
            Tracer.TraceInformation($"License is Unavailable. InternalLicenseType={InternalLicenseType.GetType().Name}, LicenseState={this.LicenseState}, " +
                $"UnavailableModeInfoVpnProvider={(UnavailableModeInfoVpnProvider != null ? UnavailableModeInfoVpnProvider.Value.ToString() : "NULL")}, " +
                $"UnavailableModeInfoReason={(UnavailableModeInfoReason != null ? UnavailableModeInfoReason.Value.ToString() : "NULL")}, " +
                $"GuiBlockingReason={(this.GuiBlockingReason != null ? this.GuiBlockingReason.Value.ToString() : "NULL")}");
            InternalLicenseType.TraceLicenseInfo();
        }

        protected override LicenseState CoreCalculateLicenseState()
        {
            switch (_unavailableLicenseModeInfo.Reason)
            {
                case UnavailableLicenseModeReason.MasterAgreementsNotAccepted:
                    // The user still sees the original license's state, such as an active
                    // subscription, while the GUI is blocked through GuiBlockingReason.
                    return InternalLicenseType.LicenseState;
                case UnavailableLicenseModeReason.DeviceLimitReached:
                    return LicenseState.DeviceLimitReached;
                case UnavailableLicenseModeReason.DetachedFromLicense:
                    return LicenseState.DetachedFromLicense;
                default:
                    Guard.Fail($"Unexpected unavailable license mode reason ({_unavailableLicenseModeInfo.Reason})");
                    return LicenseState.NoLicense;
            }
        }

        protected override BaseLicenseType CreateInternalLicenseType(LicenseInfo licenseInfo)
        {
            // Falls back to FreeLicenseType when no original mode is known, or when the original
            // mode was Free but no FreeModeInfo was supplied. Otherwise the factory builds the
            // type for the original mode from the same LicenseInfo.
            if (licenseInfo.UnavailableLicenseModeInfo.Value.OriginalLicenseMode == null ||
                (licenseInfo.UnavailableLicenseModeInfo.Value.OriginalLicenseMode == LicenseMode.Free
                 && !licenseInfo.FreeModeInfo.HasValue))
            {
                return _licenseTypeFactory.CreateLicenseType<FreeLicenseType>(licenseInfo);
            }
            else
            {
                return _licenseTypeFactory.CreateLicense(licenseInfo, licenseInfo.UnavailableLicenseModeInfo.Value.OriginalLicenseMode.Value);
            }
        }

        private readonly UnavailableLicenseModeInfo _unavailableLicenseModeInfo;
    }
}
