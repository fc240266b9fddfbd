using NorveVia.Kis.UI.StartActions;

namespace NorveVia.Kis.UI.Services.OnBoarding
{
    /// <summary>
    /// The startup scenario that opens the onboarding tour.
    /// </summary>
    public interface IOnboardingScenarioViewLauncher : IStartupScenarioLauncher
    {
    }
}
