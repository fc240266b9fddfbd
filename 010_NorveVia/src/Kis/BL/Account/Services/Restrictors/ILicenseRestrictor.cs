/*
 * A single restriction check: CanApply tells whether the flags are handled here, and IsSatisfy
 * evaluates them against the facade state.
 */
using NorveVia.Kis.BL.Contracts.Account.Attributes;

namespace NorveVia.Kis.BL.Account.Services.Restrictors
{
    public interface ILicenseRestrictor
    {
        bool CanApply(LicenseRestriction restriction);
        bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState);
    }
}
