/*
 * Drives the step after registration, where the user enters an activation code and may trigger a
 * resend after a countdown. Applying a code stores the service's result in ActivationError. A
 * Success result confirms the step, and any other result blocks retrying until the code is edited.
 * A one-second timer counts TimeToResend down; it starts in the constructor and again after each
 * resend. IsWaitingToResend is raised by hand whenever the timer starts or stops.
 */
using System;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Timer = NorveVia.UI.Framework.Threading.Timers.Timer;

namespace NorveVia.Kart.UI.Registration.ViewModel
{
    public sealed class SuccessRegistrationViewModel : ConfirmationObject
    {
        private readonly ITimesProvider     _timesProvider;
        private readonly ITimer             _resendTimer;
        private readonly DelegateCommand    _tryActivateCode;

        private string                    _activationCode;
        private ActivationResult?         _activationError;
        private TimeSpan                  _timeToResend;

        public SuccessRegistrationViewModel(string                               userEmail,
                                            IRegistrationService                 registrationService,
                                            ITimesProvider                       timesProvider,
                                            Action                               onResendRegistrationForm)
        {
            Guard.ArgumentIsNotNull(onResendRegistrationForm);

            UserEmail      = userEmail.EnsureArgumentIsNotNullOrEmpty();
            _timesProvider = timesProvider.EnsureArgumentIsNotNull();
            // Ticks every second. It is created here but only starts running through StartTimer.
            _resendTimer   = TimerFactory.CreateOnTp(OnTimerTick, TimeSpan.FromSeconds(1));

            // The command can run only with a non-blank code and no stored result. After a failed
            // attempt the stored error disables it until ActivationCode changes, and after Success
            // it stays disabled.
            _tryActivateCode = new DelegateCommand(() => ActivationError = registrationService.ApplyActivationCode(ActivationCode),
                                                   () => IsActivationCodeValid && ActivationError.IsNull());
            // No can-execute predicate is given, so this command stays enabled during the
            // countdown; IsWaitingToResend carries the waiting state. Each run calls the callback
            // and restarts the countdown from the full wait.
            SendAgainCommand = new DelegateCommand(() =>
                                                   {
                                                       onResendRegistrationForm();
                                                       StartTimer();
                                                   });

            // Starting here makes IsWaitingToResend true as soon as the view model exists.
            StartTimer();
        }

        public ICommand TryActivateCode => _tryActivateCode;

        public ICommand SendAgainCommand { get; }

        public string ActivationCode
        {
            get => _activationCode;
            set => SetProperty(ref _activationCode,
                               value,
                               () =>
                               {
                                   // Editing the code discards the previous result, which clears
                                   // the error flag and lets TryActivateCode run again.
                                   ActivationError = null;
                                   _tryActivateCode.RaiseCanExecuteChanged();
                               });
        }

        public ActivationResult? ActivationError
        {
            get => _activationError;
            private set => SetProperty(ref _activationError,
                                       value,
                                       () =>
                                       {
                                           // Success confirms the step through the base class.
                                           // Other non-null results are only traced and surfaced
                                           // through IsActivationCodeValidOrUndefined.
                                           if (ActivationError is ActivationResult.Success)
                                           {
                                                Confirm();
                                           }
                                           else if (ActivationError is not null)
                                           {
                                               Tracer.TraceInformation($"Activation code is wrong, error: {ActivationError}");
                                           }

                                           // IsActivationCodeValidOrUndefined is computed from
                                           // ActivationError, so it is raised here after each
                                           // change.
                                           RaisePropertyChanged(nameof(IsActivationCodeValidOrUndefined));
                                           _tryActivateCode.RaiseCanExecuteChanged();
                                       });
        }

        public bool IsActivationCodeValidOrUndefined => ActivationError is null
                                                     or ActivationResult.Success;

        public bool IsActivationCodeValid => ActivationCode.IsNotNullOrWhiteSpace();

        public string UserEmail { get; }

        /// <summary>
        /// Ожидается ли сейчас возможность повторной отправки письма пользователю.
        /// </summary>
        public bool IsWaitingToResend => _resendTimer.State == TimerState.Running;


        /// <summary>
        /// Время до возможности повторной отправки письма.
        /// </summary>
        public TimeSpan TimeToResend
        {
            get => _timeToResend;
            set => SetProperty(ref _timeToResend, value);
        }

        private void StartTimer()
        {
            // Reset to the full wait from the times provider on every start, so a resend restarts
            // the countdown rather than adding to it.
            TimeToResend = _timesProvider.GetTimeSpan(TimeId.ResendActivationMail);
            _resendTimer.Start();
            // IsWaitingToResend reads the timer's state, which raises no notification of its own.
            RaisePropertyChanged(nameof(IsWaitingToResend));
        }

        private void OnTimerTick()
        {
            // Counts down one second per tick and stops on the first tick that finds zero. For
            // example, a 3 s wait shows 2, 1, 0, and the fourth tick stops the timer.
            if (TimeToResend > TimeSpan.Zero)
            {
                TimeToResend -= TimeSpan.FromSeconds(1);
                return;
            }

            _resendTimer.Stop();
            RaisePropertyChanged(nameof(IsWaitingToResend));
        }
    }
}
