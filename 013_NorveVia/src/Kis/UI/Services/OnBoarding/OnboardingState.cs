/*
 * Three onboarding lifecycle states, in order: ready, running, then finished.
 */
namespace NorveVia.Kis.UI.Services.OnBoarding;

public enum OnboardingState
{
    Ready,
    Running,
    Finished
}
