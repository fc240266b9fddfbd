/*
 * Builds OnboardingParameters whose callbacks record the onboarding state and the last advice
 * number on a lazily resolved availability provider. The default set wires start, finish and delay
 * to the states StartedNotFinished, Finished and PostponedUntilProductRestart. The continue set
 * wires only finish and advice saving, so start and delay stay no-ops.
 */
using System;
using NorveVia.Kart.UI.Services.Onboarding;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.MainWindow.Onboarding;

public sealed class OnboardingParametersBuilder
{
    private readonly Lazy<IOnboardingAvailibilityProvider> _onboardingAvailibilityProvider;

    public OnboardingParametersBuilder(Lazy<IOnboardingAvailibilityProvider> onboardingAvailibilityProvider)
    {
        _onboardingAvailibilityProvider = Guard.EnsureArgumentIsNotNull(onboardingAvailibilityProvider);
    }

    public OnboardingParameters CreateDefaultParameters()
    {
        // The state lambdas resolve the provider only when they are invoked. The
        // SaveLastAdviceNumber method group, however, reads Value here, so building the parameters
        // already resolves the provider.
        return new OnboardingParameters(
            onStartAction: () => _onboardingAvailibilityProvider.Value.SetState(OnboardingState.StartedNotFinished),
            onFinishAction: () => _onboardingAvailibilityProvider.Value.SetState(OnboardingState.Finished),
            onDelayAction: () => _onboardingAvailibilityProvider.Value.SetState(
                OnboardingState.PostponedUntilProductRestart),
            saveLastAdviceNum: _onboardingAvailibilityProvider.Value.SaveLastAdviceNumber);
    }

    public OnboardingParameters CreateContinueOnboardingParameters()
    {
        return new OnboardingParameters(
            onFinishAction: () => _onboardingAvailibilityProvider.Value.SetState(OnboardingState.Finished),
            saveLastAdviceNum: _onboardingAvailibilityProvider.Value.SaveLastAdviceNumber);
    }
}
