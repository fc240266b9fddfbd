/*
 * Declares a read-only flag telling whether administrator protection is available.
 */
namespace NorveVia.Platform.UI.Services.Scan
{
    public interface IAdministratorProtectionAvailabilityProvider
    {
        bool IsAdministratorProtectionAvailable { get; }
    }
}
