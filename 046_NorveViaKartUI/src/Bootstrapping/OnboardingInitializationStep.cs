/*
 * At startup, moves onboarding from the first-session state to the greeting state and leaves any
 * other state untouched.
 */
using NorveVia.Kart.UI.Services.Onboarding;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kart.UI.Bootstrapping;

public sealed class OnboardingInitializationStep : BaseInitializationStep
{
    protected override void Execute(IUnityContainer container)
    {
        var onboardingAvailibilityProvider = container.Resolve<IOnboardingAvailibilityProvider>();

        // Running the step again changes nothing once the state has left first session.
        if (onboardingAvailibilityProvider.GetState() == OnboardingState.FirstSession)
        {
            onboardingAvailibilityProvider.SetState(OnboardingState.Greeting);
        }
    }
}
