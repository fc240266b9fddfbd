/*
 * Satisfies HAS_NO_RESERVED only when the active license's check data reports a reserved portal
 * licence status of NONE.
 */
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services.Restrictors;

/// <see cref="LicenseRestrictor"/>.
public sealed class NoReservedLicenseRestrictor : LicenseRestrictor
{
    /// <inheritdoc/>
    public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
    {
        if (!CanApply(restrictions))
        {
            Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");

            // If Guard.Fail returns, an unsupported request is answered false.
            return false;
        }

        PrimaryLicenseState primaryLicenseState = licenseManagerFacadeState.ActiveLicense;
        Guard.IsNotNull(primaryLicenseState, $"Primary state is null");

        // The value is read from the active license's Data, not from the facade's ReservedLicense
        // property.
        return primaryLicenseState.Data.ReservedPortalLicenseStatus == ReservedLicenseStatus.NONE;
    }

    protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.HAS_NO_RESERVED;
}
