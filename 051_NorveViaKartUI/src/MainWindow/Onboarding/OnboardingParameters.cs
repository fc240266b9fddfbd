/*
 * Immutable set of onboarding callbacks. Every callback defaults to a no-op, so consumers can
 * invoke them without checking for null.
 */
using System;

namespace NorveVia.Kart.UI.MainWindow.Onboarding;

public sealed record OnboardingParameters
{
    public OnboardingParameters(
        Action? onStartAction = null,
        Action? onFinishAction = null,
        Action? onDelayAction = null,
        Action<int>? saveLastAdviceNum = null)
    {
        // Property initializers run before this body, so a null argument falls back to the no-op
        // already stored in the property.
        OnStartAction = onStartAction ?? OnStartAction;
        OnFinishAction = onFinishAction ?? OnFinishAction;
        OnDelayAction = onDelayAction ?? OnDelayAction;
        SaveLastAdviceNum = saveLastAdviceNum ?? SaveLastAdviceNum;
    }

    public static OnboardingParameters Empty => new();

    public Action OnStartAction { get; init; } = () => {};

    public Action OnFinishAction { get; init; } = () => {};

    public Action OnDelayAction { get; init; } = () => {};

    public Action<int> SaveLastAdviceNum { get; init; } = _ => {};
}
