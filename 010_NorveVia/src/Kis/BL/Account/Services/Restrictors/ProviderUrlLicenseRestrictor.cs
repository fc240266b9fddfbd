/*
 * Decides HasProviderUrl or HasNoProviderUrl from the subscription provider URL in the active
 * license's data, once CanApply accepts the requested flags.
 */
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services.Restrictors;

public class ProviderUrlLicenseRestrictor : LicenseRestrictor
{
    public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
    {
        if (!CanApply(restrictions))
        {
            Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");
            return false;
        }

        PrimaryLicenseState primaryLicenseState = licenseManagerFacadeState.ActiveLicense;
        Guard.IsNotNull(primaryLicenseState, "Primary state is null");

        // Missing license data fails both checks, so HasNoProviderUrl gives false here rather than
        // true.
        if (primaryLicenseState.Data == null)
            return false;

        // Null and empty URLs both count as absent; when both flags are set, HasProviderUrl is
        // tested first and wins.
        if (restrictions.HasFlag(LicenseRestriction.HasProviderUrl))
        {
            return !string.IsNullOrEmpty(primaryLicenseState.Data.SubscriptionProviderUrl);
        }

        if (restrictions.HasFlag(LicenseRestriction.HasNoProviderUrl))
        {
            return string.IsNullOrEmpty(primaryLicenseState.Data.SubscriptionProviderUrl);
        }

        Guard.Fail($"Unexpected flags: {restrictions} for restrictor {GetType()}");
        return false;
    }

    protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.HasNoProviderUrl | LicenseRestriction.HasProviderUrl;
}
