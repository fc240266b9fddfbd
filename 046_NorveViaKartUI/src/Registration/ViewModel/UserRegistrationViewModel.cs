/*
 * Exposes whether the current session user is registered as a nullable flag and refreshes it when
 * a registration-completed event arrives. The constructor fills the value once through
 * UpdateIsUserRegistered. Activate and Deactivate attach and detach the event handler, so updates
 * after construction arrive only while the view model is active.
 */
using JetBrains.Annotations;

using NorveVia.Kart.UI.Registration.Services;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Registration.ViewModel
{
  /// <summary>
  /// Вью-модель регистрации пользователя
  /// </summary>
  [UsedImplicitly]
  public sealed partial class UserRegistrationViewModel : BaseViewModel, IActivationAware
  {
    /// <summary>
    /// Конструктор.
    /// </summary>
    public UserRegistrationViewModel(IRegistrationService registrationService, RegistrationEventsSubscription registrationEventsSubscription)
    {
      _registrationService = Guard.EnsureArgumentIsNotNull(registrationService);
      _registrationEventsSubscription = Guard.EnsureArgumentIsNotNull(registrationEventsSubscription);

      UpdateIsUserRegistered();
    }

    /// <summary>
    /// Зарегистрирован ли текущий сессионный пользователь
    /// </summary>
    public bool? IsUserRegistered
    {
      get => _isUserRegistered;
      // Holds true, false or null; null is stored as given and not interpreted here.
      private set => SetProperty(ref _isUserRegistered, value);
    }

    /// <summary>
    /// Активация отслеживания событии о регистрации пользователя.
    /// </summary>
    public void Activate()
    {
      _registrationEventsSubscription.OnRegistrationCompletedEvent += OnRegistrationCompletedEvent;
    }

    /// <summary>
    /// Деактивация отслеживания событии о регистрации пользователя.
    /// </summary>
    public void Deactivate()
    {
      _registrationEventsSubscription.OnRegistrationCompletedEvent -= OnRegistrationCompletedEvent;
    }

    private void OnRegistrationCompletedEvent()
    {
      // Logs the event, then recomputes the flag through the same path the constructor uses.
      Tracer.TraceMethodInfo("Registration completed");
      UpdateIsUserRegistered();
    }

    private void ApplyIsUserRegistered(bool? isUserRegistered)
    {
      // The trace is recorded under UpdateIsUserRegistered's name rather than this method's, and
      // it runs before the property is set.
      Tracer.TraceMethodInfo($"IsUserRegistered = {isUserRegistered}", nameof(UpdateIsUserRegistered));
      IsUserRegistered = isUserRegistered;
    }

    private bool? _isUserRegistered;
    private readonly IRegistrationService _registrationService;
    private readonly RegistrationEventsSubscription _registrationEventsSubscription;
  }
}
