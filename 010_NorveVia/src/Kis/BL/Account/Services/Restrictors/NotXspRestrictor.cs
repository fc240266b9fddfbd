/*
 * Decides whether the active license meets the not-XSP restriction, failing through the guard when
 * handed a restriction this restrictor does not handle.
 */
namespace NorveVia.Kis.BL.Account.Services.Restrictors
{
    using NorveVia.UI.Framework.Guards;
    using Contracts.Account.Attributes;

    public sealed class NotXspRestrictor : LicenseRestrictor
    {
       public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
        {
            if (!CanApply(restrictions))
                Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");

            // The restriction holds when the active license data is not flagged IsXsp; the active
            // license is passed through the non-null guard first.
            return !Guard.EnsureIsNotNull(licenseManagerFacadeState.ActiveLicense).Data.IsXsp;
        }

        protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.NotXsp;
    }
}
