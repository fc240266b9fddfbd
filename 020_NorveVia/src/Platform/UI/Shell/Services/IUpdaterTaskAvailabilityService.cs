using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Platform.UI.Shell.Services
{
    /// <summary>Service to check if an updater task is visible to the user.</summary>
    public interface IUpdaterTaskAvailabilityService
    {
        // Checks if any updater task is visible to the user.
        bool IsAnyUpdaterTaskVisibleToUser();
    }
}
