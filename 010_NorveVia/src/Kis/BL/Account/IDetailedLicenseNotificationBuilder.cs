/*
 * Turns a snapshot of the license manager facade state into a LicenseStates value.
 */
using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Contracts.Account.Models;

namespace NorveVia.Kis.BL.Account
{
    public interface IDetailedLicenseNotificationBuilder
    {
        LicenseStates Build(LicenseManagerFacadeState licenseManagerFacadeState);
    }
}
