/*
 * Drives the step after a registration form is sent: the user enters an activation code and can
 * ask for the form to be sent again once a countdown ends. TryActivateCode passes the code to the
 * registration service and stores the result in ActivationError. That setter confirms the
 * interaction on success and logs any other result. A one-second timer counts TimeToResend down
 * from the configured resend timeout, and SendAgainCommand calls the resend callback and restarts
 * the countdown.
 */
using System;
using System.Windows.Input;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;

namespace NorveVia.Kart.UI.Registration.ViewModel;

public sealed class SuccessRegistrationViewModel : ConfirmationObject
{
    private readonly ITimesProvider _timesProvider;

    private readonly ITimer _resendTimer;
    private readonly DelegateCommand _tryActivateCode;
    private string? _activationCode;
    private ActivationResult? _activationError;
    private TimeSpan _timeToResend;

    public SuccessRegistrationViewModel(
        string userEmail,
        IRegistrationService registrationService,
        ITimesProvider timesProvider,
        Action onResendRegistrationForm)
    {
        Guard.ArgumentIsNotNull(onResendRegistrationForm, nameof(onResendRegistrationForm));
        UserEmail = Guard.EnsureArgumentIsNotNullOrEmpty(userEmail, nameof(userEmail));
        _timesProvider = Guard.EnsureArgumentIsNotNull(timesProvider, nameof(timesProvider));
        // Both the timer and _timesProvider must exist before StartTimer, which the constructor
        // calls last.
        _resendTimer = TimerFactory.CreateOnTp(OnTimerTick, TimeSpan.FromSeconds(1));
        _tryActivateCode = new DelegateCommand(
            () => ActivationError = registrationService.ApplyActivationCode(ActivationCode),
            () => IsActivationCodeValid && ActivationError is null);
        SendAgainCommand = new DelegateCommand(() =>
        {
            onResendRegistrationForm();
            StartTimer();
        });
        StartTimer();
    }

    public ICommand TryActivateCode => _tryActivateCode;

    public ICommand SendAgainCommand { get; }

    public string? ActivationCode
    {
        get => _activationCode;
        set => SetProperty(ref _activationCode, value, () =>
        {
            // Clearing the stored result on every edit re-enables TryActivateCode and resets
            // IsActivationCodeValidOrUndefined to true.
            ActivationError = null;
            _tryActivateCode.RaiseCanExecuteChanged();
        });
    }

    public ActivationResult? ActivationError
    {
        get => _activationError;
        private set => SetProperty(ref _activationError, value, () =>
        {
            if (ActivationError == ActivationResult.Success)
            {
                // Success completes the interaction through the base confirmation.
                base.Confirm();
            }
            else if (ActivationError != null)
            {
                Tracer.TraceInformation($"Activation code is wrong, error: {ActivationError}");
            }

            RaisePropertyChanged(nameof(IsActivationCodeValidOrUndefined));
            _tryActivateCode.RaiseCanExecuteChanged();
        });
    }

    public bool IsActivationCodeValidOrUndefined => ActivationError is null or ActivationResult.Success;

    public bool IsActivationCodeValid => ActivationCode.IsNotNullOrWhiteSpace();

    public string UserEmail { get; }

    public bool IsWaitingToResend => _resendTimer.State == TimerState.Running;

    public TimeSpan TimeToResend
    {
        get => _timeToResend;
        set => SetProperty(ref _timeToResend, value);
    }

    private void StartTimer()
    {
        TimeToResend = _timesProvider.GetTimeSpan(TimeId.ResendAuthCodeTimeout);
        _resendTimer.Start();
        RaisePropertyChanged(nameof(IsWaitingToResend));
    }

    /// <summary>
    /// Example with a 3-second timeout: ticks move TimeToResend 3→2→1→0 and the fourth tick stops
    /// the timer; a 2.5-second timeout goes 2.5→1.5→0.5→-0.5 before the next tick stops it.
    /// </summary>
    private void OnTimerTick()
    {
        if (TimeToResend > TimeSpan.Zero)
        {
            TimeToResend -= TimeSpan.FromSeconds(1);
        }
        else
        {
            _resendTimer.Stop();
            // IsWaitingToResend reads the timer state and has no field, so its change is raised by
            // hand here and in StartTimer.
            RaisePropertyChanged(nameof(IsWaitingToResend));
        }
    }
}
