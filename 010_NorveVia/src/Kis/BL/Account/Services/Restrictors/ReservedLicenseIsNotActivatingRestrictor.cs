/*
 * Passes the ReservedLicenseIsNotActivating restriction when the reserved portal license status of
 * the active license is anything other than REL_IN_PROGRESS.
 */
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services.Restrictors
{
    public sealed class ReservedLicenseIsNotActivatingRestrictor : LicenseRestrictor
    {
        public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
        {
            // Flags outside RestrictionsToResolve are reported through Guard.Fail, and the
            // restriction then counts as not satisfied.
            if (!CanApply(restrictions))
            {
                Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");
                return false;
            }
            var primaryLicenseState = licenseManagerFacadeState.ActiveLicense;
            Guard.IsNotNull(primaryLicenseState, "Primary state is null");
            // Every status value except REL_IN_PROGRESS counts as satisfied.
            return primaryLicenseState.Data.ReservedPortalLicenseStatus != ReservedLicenseStatus.REL_IN_PROGRESS;
        }

        protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.ReservedLicenseIsNotActivating;
    }
}
