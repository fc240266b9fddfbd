/*
 * Decides whether a LicenseManagerFacadeState meets a given set of license restriction flags.
 */
using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Contracts.Account.Attributes;

namespace NorveVia.Kis.BL.Account
{
    public interface ILicenseRestrictionsSupervisor
    {
        bool IsSatisfyRestrictions(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState);
    }
}
