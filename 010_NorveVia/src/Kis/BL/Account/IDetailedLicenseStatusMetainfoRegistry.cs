/*
 * Looks up metainfo for detailed license statuses: a single entry for one status, or an array of
 * entries for a whole license state.
 */
using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.BL.Account
{
    public interface IDetailedLicenseStatusMetainfoRegistry
    {
        DetailedLicenseStatusMetainfo GetStatusMetainfo(DetailedLicenseStatus status);
        DetailedLicenseStatusMetainfo[] GetStatusesMetainfo(LicenseState state);
    }
}
