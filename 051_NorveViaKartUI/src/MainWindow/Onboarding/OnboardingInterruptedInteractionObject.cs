/*
 * Interaction object that offers a choice between continuing and delaying onboarding. Each choice
 * is a command wrapping a caller-supplied action, and the guards reject a null action when the
 * object is constructed.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.MainWindow.Onboarding;

public sealed class OnboardingInterruptedInteractionObject : InteractionObject
{
    public OnboardingInterruptedInteractionObject(Action continueOnboardingAction, Action delayOnboardingAction)
    {
        Guard.ArgumentIsNotNull(continueOnboardingAction);
        Guard.ArgumentIsNotNull(delayOnboardingAction);

        ContinueOnboardingCommand = new DelegateCommand(continueOnboardingAction);
        DelayOnboardingCommand = new DelegateCommand(delayOnboardingAction);
    }

    public DelegateCommand ContinueOnboardingCommand { get; }

    public DelegateCommand DelayOnboardingCommand { get; }
}
