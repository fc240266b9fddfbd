/*
 * Contract giving the Ksvla license's enterprise flag, unit type and unit count.
 */
namespace NorveVia.Kes.UI.Services.KSVLA
{
    using Licensing;

    public interface IKsvlaLicenseService
    {
        bool IsEnterprise { get; }

        LicenseUnitType LicenseUnitType { get; }

        uint LicenseUnitCount { get; }
    }
}
