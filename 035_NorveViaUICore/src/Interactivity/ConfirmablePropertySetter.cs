/*
 * Sets a value through a caller-supplied setter, first asking for confirmation when both
 * predicates agree. Confirmation comes either from a ConfirmationRequest, optionally with a custom
 * ConfirmationObject, or from a custom action given confirm and cancel callbacks. Confirming runs
 * the setter and then onConfirmed, and cancelling runs only onCancelled. When no confirmation is
 * needed, the value is set at once.
 */
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.UI.Core.Interactivity;

/// <summary>
/// Which constructor was used decides the path. Only one of _confirmation and
/// _customShowConfirmationAction is assigned.
/// </summary>
public class ConfirmablePropertySetter<T> : ISwitchConfirmableSetter<T>
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Interactivity);

    private readonly Action<T> _setter;
    private readonly Func<T, bool> _shouldConfirmValue;

    private readonly ConfirmationRequest? _confirmation;
    private readonly Func<ConfirmationObject>? _customConfirmationObjectFactory;

    private readonly Action<Action, Action>? _customShowConfirmationAction;

    private readonly Func<bool> _shouldShowConfirmation;

    public ConfirmablePropertySetter(
        Action<T> propertySetter,
        Func<T, bool> shouldConfirmValue,
        ConfirmationRequest confirmation,
        Func<ConfirmationObject>? customConfirmationObjectFactory = null,
        Func<bool>? shouldShowConfirmation = null)
    {
        propertySetter.ArgumentIsNotNull(null, nameof(propertySetter));
        shouldConfirmValue.ArgumentIsNotNull(null, nameof(shouldConfirmValue));
        confirmation.ArgumentIsNotNull(null, nameof(confirmation));

        _setter = propertySetter;
        _confirmation = confirmation;
        _shouldConfirmValue = shouldConfirmValue;
        _customConfirmationObjectFactory = customConfirmationObjectFactory;
        // With no predicate given, confirmation is shown whenever the value needs it.
        _shouldShowConfirmation = shouldShowConfirmation ?? (() => true);
    }

    public ConfirmablePropertySetter(
        Action<T> propertySetter,
        Func<T, bool> shouldConfirmValue,
        Action<Action, Action> customShowConfirmationAction,
        Func<bool>? shouldShowConfirmation = null)
    {
        propertySetter.ArgumentIsNotNull(null, nameof(propertySetter));
        shouldConfirmValue.ArgumentIsNotNull(null, nameof(shouldConfirmValue));
        customShowConfirmationAction.ArgumentIsNotNull(null, nameof(customShowConfirmationAction));

        _setter = propertySetter;
        _shouldConfirmValue = shouldConfirmValue;
        _customShowConfirmationAction = customShowConfirmationAction;
        _shouldShowConfirmation = shouldShowConfirmation ?? (() => true);
    }

    public void SetWithConfirmation(T value)
    {
        SetWithConfirmation(value, null, null);
    }

    public void SetWithConfirmation(T value, Action? onConfirmed, Action? onCancelled)
    {
        TraceInformation(
            @$"Setting new value = {value}
                                has onConfirmed - {onConfirmed != null}
                                has onCancelled - {onCancelled != null}");

        // _shouldShowConfirmation is called only when the value needs confirmation, because &&
        // short-circuits.
        if (_shouldConfirmValue(value) &&
            _shouldShowConfirmation())
        {
            // The confirmation is raised inside Executers.InUiSync. The setter runs only later,
            // from whichever callback the user triggers.
            Executers.InUiSync(() =>
                {
                    TraceInformation("Setting new value with confirmation");

                    if (_customShowConfirmationAction is not null)
                    {
                        _customShowConfirmationAction(SetValue, Cancel);
                    }
                    else
                    {
                        // On this path only the first constructor could have run, so _confirmation
                        // is expected to be set.
                        _confirmation.IsNotNull();
                        if (_customConfirmationObjectFactory is null)
                        {
                            _confirmation.Raise(SetValue, Cancel);
                        }
                        else
                        {
                            // The factory is called each time, so every prompt gets its own
                            // ConfirmationObject.
                            _confirmation.Raise(_customConfirmationObjectFactory(), SetValue, Cancel);
                        }
                    }
                }
            );
        }
        else
        {
            TraceInformation("Setting new value without confirmation");
            // Without confirmation, onConfirmed still runs after the setter, and onCancelled never
            // runs.
            SetValue();
        }

        return;

        // These local functions capture value and both callbacks, so each prompt completes the
        // call that started it.
        void SetValue()
        {
            _setter(value);
            onConfirmed?.Invoke();
        }

        void Cancel()
        {
            TraceInformation("New value was not set - cancelled");
            onCancelled?.Invoke();
        }
    }

    private void TraceInformation(string message)
    {
        Tracer.TraceInformation($"ConfirmablePropertySetter - {message}");
    }
}
