/*
 * Resolves the Xsp and Standalone restrictions by reading the IsXsp flag of the active license:
 * Xsp requires it to be true and Standalone requires it to be false.
 */
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.UI.Core.Enums;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services.Restrictors
{
    public sealed class XspRestrictor : LicenseRestrictor
    {
        public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
        {
            if (!CanApply(restrictions)) Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");
            var primaryLicenseState = licenseManagerFacadeState.ActiveLicense;
            Guard.IsNotNull(primaryLicenseState, "Primary state is null");
            // Xsp is tested first, so a restriction that carries both flags is judged only as Xsp.
            if (restrictions.HasFlags(LicenseRestriction.Xsp)) return primaryLicenseState.Data.IsXsp;
            if (restrictions.HasFlags(LicenseRestriction.Standalone)) return !primaryLicenseState.Data.IsXsp;
            // Reached when neither Xsp nor Standalone is set in the restrictions.
            throw new GuardException($"Unexpected flags: {restrictions} for restrictor {GetType()}");
        }


        protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.Xsp | LicenseRestriction.Standalone;
    }
}
