/*
 * Onboarding gate: check availability, try to begin, then report it finished.
 */
namespace NorveVia.Kis.UI.Services.OnBoarding;

public interface IOnboardingLifetime
{
    bool IsOnboardingAvailable();

    OnboardingState State { get; }

    bool TryBeginOnboardingScenario();

    void Finished();
}
