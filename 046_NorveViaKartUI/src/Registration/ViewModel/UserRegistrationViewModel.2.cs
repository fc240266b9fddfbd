/*
 * Exposes whether the user is registered as a nullable flag. It refreshes the flag when the
 * registration events subscription reports completion. The constructor takes a first reading. The
 * completion handler is attached only between Activate and Deactivate, so updates arrive only
 * while the view model is active.
 */
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using ComponentTracer = NorveVia.UI.Framework.Log.ComponentTracer;

namespace NorveVia.Kart.UI.Registration.ViewModel;

public sealed partial class UserRegistrationViewModel : BaseViewModel, IActivationAware
{
    /// <summary>
    /// Nullable, so null is a third state distinct from both true and false.
    /// </summary>
    private bool? _isUserRegistered;
    private readonly IRegistrationService _registrationService;
    private readonly RegistrationEventsSubscription _registrationEventsSubscription;

    public UserRegistrationViewModel(
        IRegistrationService registrationService,
        RegistrationEventsSubscription registrationEventsSubscription)
    {
        _registrationService = Guard.EnsureArgumentIsNotNull(registrationService);
        _registrationEventsSubscription = Guard.EnsureArgumentIsNotNull(registrationEventsSubscription);

        // Takes a first reading so the property has a value before any completion event.
        UpdateIsUserRegistered();
    }

    public bool? IsUserRegistered
    {
        get => _isUserRegistered;
        private set => SetProperty(ref _isUserRegistered, value);
    }

    /// <summary>
    /// Activate only subscribes and does not re-read the state. Any change between Deactivate and
    /// the next Activate shows up only at the next completion event.
    /// </summary>
    public void Activate()
    {
        _registrationEventsSubscription.OnRegistrationCompletedEvent += OnRegistrationCompletedEvent;
    }

    public void Deactivate()
    {
        _registrationEventsSubscription.OnRegistrationCompletedEvent -= OnRegistrationCompletedEvent;
    }

    /// <summary>
    /// Traces the event, then re-reads the state through the same refresh the constructor uses.
    /// </summary>
    private void OnRegistrationCompletedEvent()
    {
        Tracer.TraceMethodInfo("Registration completed");
        UpdateIsUserRegistered();
    }

    /// <summary>
    /// Traces the value before assigning it, so the log records every update, null included.
    /// </summary>
    private void UpdateIsUserRegistered(bool? isUserRegistered)
    {
        Tracer.TraceMethodInfo($"IsUserRegistered = {isUserRegistered}");
        IsUserRegistered = isUserRegistered;
    }
}
