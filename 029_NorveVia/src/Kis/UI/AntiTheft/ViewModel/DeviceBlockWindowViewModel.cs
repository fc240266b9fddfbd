/*
 * Holds the state of the device block window: the typed recovery code, a context message, an error
 * flag and an input-block countdown. Activate subscribes to context-change events when that
 * optional service is available and loads the message. Deactivate removes the same handler, so the
 * two calls belong in pairs. The Unlock command passes the recovery code to the unlocker. Success
 * sets IsUnlocked. Too many attempts sets HasError and starts a one-second UI timer that disables
 * Unlock until the configured seconds run out. Any other result only sets HasError.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.AntiTheft.Services;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.AntiTheft.ViewModel
{
    public sealed class DeviceBlockWindowViewModel : BaseViewModel, NorveVia.UI.Common.IActivationAware
    {
        private bool _isUnlocked;
        private string _message = string.Empty;
        private string _recoveryCode = string.Empty;
        private bool _hasError;
        /// <summary>
        /// Seconds left in the current input block; zero or less means input is open. It is changed
        /// only through SetInputBlockRemainSeconds, so the dependent properties and CanExecute stay
        /// in step.
        /// </summary>
        private int _inputBlockRemainSeconds;

        /// <summary>
        /// Non-null only while a countdown runs; StartInputBlocking checks it to refuse a second
        /// timer.
        /// </summary>
        private ITimer? _inputBlockTimer;
        private readonly IDeviceBlockWindowConfig _config;
        private readonly OptionalService<IAntiTheftBlockingWindowContextProvider> _contextProvider;
        private readonly OptionalService<AntiTheftBlockingWindowContextChangedEventsSubscription> _contextChangedSubscription;
        private readonly IAntiTheftUnlocker _unlocker;
        private readonly DelegateCommand _unlockCommand;
        
        public InteractionRequest<InteractionObject> RecoveryInfoRequest { get; } = new InteractionRequest<InteractionObject>();

        public DeviceBlockWindowViewModel(
            IDeviceBlockWindowConfig config, 
            OptionalService<IAntiTheftBlockingWindowContextProvider> contextProvider,
            OptionalService<AntiTheftBlockingWindowContextChangedEventsSubscription> contextChangedSubscription,
            IAntiTheftUnlocker unlocker)
        {
            _config = Guard.EnsureArgumentIsNotNull(config);
            _contextProvider = Guard.EnsureArgumentIsNotNull(contextProvider);
            _contextChangedSubscription = Guard.EnsureArgumentIsNotNull(contextChangedSubscription);
            _unlocker = Guard.EnsureArgumentIsNotNull(unlocker);

            // Unlock is disabled while input is blocked; each SetInputBlockRemainSeconds call
            // makes the command re-query this.
            _unlockCommand = new DelegateCommand(UnlockImpl,
                () => !IsInputBlocked);
            ShowRecoveryInfo = new DelegateCommand(ShowRecoveryInfoImpl);
        }

        public bool IsUnlocked
        {
            get => _isUnlocked;
            private set => SetProperty(ref _isUnlocked, value);
        }

        /// <summary>
        /// Derived from Message, so the Message setter raises the change notification for it.
        /// </summary>
        public bool IsShowMessage => Message.Length > 0;
        public string Message
        {
            get => _message;
            private set => SetProperty(ref _message, value, () => RaisePropertyChanged(nameof(IsShowMessage)));
        }

        public string RecoveryCode
        {
            get => _recoveryCode;
            // Editing the code clears an earlier error, except during an input block, where the
            // error stays until the countdown clears it.
            set => SetProperty(ref _recoveryCode, value,
                () =>
                {
                    if (HasError && !IsInputBlocked)
                        HasError = false;
                });
        }

        public bool IsInputBlocked => _inputBlockRemainSeconds > 0;
        public TimeSpan InputBlockRemainTime => TimeSpan.FromSeconds(_inputBlockRemainSeconds);

        public bool HasError
        {
            get => _hasError;
            private set => SetProperty(ref _hasError, value);
        }

        public ICommand Unlock => _unlockCommand;
        public ICommand ShowRecoveryInfo { get; }

        public void Activate()
        {
            if (_contextChangedSubscription.IsAvailable)
                ((AntiTheftBlockingWindowContextChangedEvents)_contextChangedSubscription.ServiceInstance).OnContextChangedEvent += UpdateMessage;

            // The current message is loaded at once rather than on the first change event.
            UpdateMessage();
        }

        public void Deactivate()
        {
            if(_contextChangedSubscription.IsAvailable)
                ((AntiTheftBlockingWindowContextChangedEvents)_contextChangedSubscription.ServiceInstance).OnContextChangedEvent -= UpdateMessage;
        }

        private void UpdateMessage()
        {
            // GetContext fills this through ref. With no provider or a failed call, the message is
            // set to empty, which hides it through IsShowMessage.
            string message = string.Empty;

            if (_contextProvider.IsAvailable && _contextProvider.ServiceInstance.GetContext(ref message).IsSucceeded())
            {
                UpdateMessage(message);
            }
            else
            {
                Tracer.TraceWarning("Not succeeded context retrieving, ignore message.");

                UpdateMessage(string.Empty);
            }
        }

        private void UpdateMessage(string message) => Message = message;

        private void UnlockImpl()
        {
            ResultCode result = _unlocker.Unlock(RecoveryCode); 

            switch (result)
            {
                case ResultCode.sOk:
                    Tracer.TraceInformation("Recovery code is correct - unlocking.");
                    IsUnlocked = true;
                    break;
                // Besides flagging the error, this keeps Unlock disabled for the configured time,
                // which is 60 seconds with DeviceBlockWindowConfig.
                case ResultCode.E_ANTITHEFT_TOO_MUCH_ATTEMPTS:
                    Tracer.TraceInformation("Too much attempts to unlock device. Blocking input.");
                    HasError = true;
                    StartInputBlocking();
                    break;
                default:
                    Tracer.TraceInformation("Recovery code is invalid.");
                    HasError = true;
                    break;
            }
        }

        private void ShowRecoveryInfoImpl()
        {
            Tracer.TraceInformation("Showing recovery info.");
            RecoveryInfoRequest.Raise(new InteractionObject());
        }

        private void StartInputBlocking()
        {
            // A repeated too-many-attempts result during a running block neither restarts nor
            // extends the countdown.
            if (_inputBlockTimer != null)
            {
                Tracer.TraceWarning("Attempt to start 2nd input block timer.");
                return;
            }
            Tracer.TraceInformation("Start input blocking.");
            
            // The seconds are set before the timer starts, so Unlock turns disabled immediately
            // rather than after the first tick.
            SetInputBlockRemainSeconds(_config.CodeInputBlockTimeInSeconds);
            _inputBlockTimer = TimerFactory.CreateOnUi(OnInputBlockTimerTick, TimeSpan.FromSeconds(1));
            _inputBlockTimer.Start();
        }

        private void OnInputBlockTimerTick()
        {
            // Example with 60 seconds: the first tick leaves 59 (InputBlockRemainTime 0:59), and
            // the 60th tick reaches 0, which ends the block.
            SetInputBlockRemainSeconds(_inputBlockRemainSeconds - 1);
            Tracer.TraceMethodInfo($"Remain {_inputBlockRemainSeconds} seconds.");
            if (_inputBlockRemainSeconds <= 0)
            {
                // The timer is stopped, disposed and nulled so a later StartInputBlocking can
                // create a new one. The error raised when blocking started is then cleared.
                Guard.IsNotNull(_inputBlockTimer);
                _inputBlockTimer.Stop();
                _inputBlockTimer.Dispose();
                _inputBlockTimer = null;
                HasError = false;
            }
        }

        private void SetInputBlockRemainSeconds(int value)
        {
            _inputBlockRemainSeconds = value;
            // Both derived properties and CanExecuteChanged are raised on every change, so the
            // countdown display and the Unlock command's enabled state update each second.
            RaisePropertyChanged(nameof(IsInputBlocked), nameof(InputBlockRemainTime));
            _unlockCommand.RaiseCanExecuteChanged();
        }
    }
}
