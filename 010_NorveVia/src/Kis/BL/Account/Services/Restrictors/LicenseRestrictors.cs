/*
 * Two restrictors answer reserved-license questions from a LicenseManagerFacadeState. Each first
 * checks the requested flags with CanApply; if that fails, it reports through Guard.Fail and
 * returns false. The first compares the active license's state with the reserved license's state.
 * The second only asks whether a reserved license is present and past InitialFree.
 */
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services.Restrictors;

public class ReservedCodeActivationAllowedRestrictor : LicenseRestrictor
{

    protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.IfReservedCodeExists;

    public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
    {
        if (!CanApply(restrictions))
        {
            Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");
            return false;
        }
        
        // Only the listed states can allow reserved-code activation; any other primary state, such
        // as Active, falls through to false. Example: an Expired primary with an Active reserved
        // license gives true, while an Active primary gives false whatever the reserved state is.
        switch ( licenseManagerFacadeState.ActiveLicense.State )
        {
            case LicenseState.Inactive:
            case LicenseState.Expired:
            case LicenseState.Blocked:
            case LicenseState.Invalid:
            case LicenseState.Watermark:
            case LicenseState.Pluggable:
            case LicenseState.UpgradePluggable:
            case LicenseState.UpgradeAvailable:
            case LicenseState.InvalidExpired:
            case LicenseState.ExpiredUpgradeAvailable:
            case LicenseState.InactiveUpgradeAvailable:
            case LicenseState.InternalError:
            case LicenseState.InternalErrorUpgradeAvailable:
            case LicenseState.PrivateRestrictionsViolation:
                return licenseManagerFacadeState.ReservedLicense.State == LicenseState.Active;
        }

        return false;
    }
}

public class ReservedCodeRestrictor : LicenseRestrictor
{
    public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
    {
        if (!CanApply(restrictions))
        {
            Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");
            return false;
        }

        // If both flags are set, HasValidReservedCode is checked first and decides the result.
        if (restrictions.HasFlag(LicenseRestriction.HasValidReservedCode))
        {
            return HasReservedCode(licenseManagerFacadeState.ReservedLicense);
        }
        if (restrictions.HasFlag(LicenseRestriction.HasNoValidReservedCode))
        {
            return !HasReservedCode(licenseManagerFacadeState.ReservedLicense);
        }

        Guard.Fail($"Unexpected flags: {restrictions} for restrictor {typeof(ReservedCodeRestrictor)}");
        return false;
    }

    private bool HasReservedCode(ReservedLicenseState state)
    {
        // A null state and an InitialFree state both count as no reserved code, so
        // HasNoValidReservedCode is satisfied in either case.
        return state != null && state.State != LicenseState.InitialFree;
    }

    protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.HasNoValidReservedCode | LicenseRestriction.HasValidReservedCode;
}
