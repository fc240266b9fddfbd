/*
 * A view model for a keyboard authorization prompt. It collects code characters from its own
 * commands or from a native input processor, and once the entry reaches the length of the expected
 * code, a UI-side deferred action submits it to the authorization controller on a background task.
 * If SetKeyboardAuthorized returns false, the code info is refreshed and the entry cleared for
 * another try; otherwise CloseWindowFlag is set. Cancellation can come from the Cancel command,
 * from closing the window, or from a state event that carries this request's authorization id.
 * Native input is dropped until an input delay has elapsed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kes.UI.BadUsb.Service;
using NorveVia.Kes.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Throttlers;

namespace NorveVia.Kes.UI.BadUsb.ViewModel
{
    public sealed class KeyboardAuthorizationRequestViewModel : BaseViewModel
    {
        private readonly AuthorizationControllerWrapper _authorizationController;
        private readonly IKesSettingsManager _settingsManager;
        private readonly uint _id;
        private readonly BadUsbStateEventsSubscription _badUsbStateEvents;
        private readonly IDeferredAction _deferredAction;
        private readonly ITimesProvider _timesProvider;
        /// <summary>
        /// Raw toggle state; the public getter also requires the on-screen keyboard to be enabled
        /// in settings.
        /// </summary>
        private bool _isOnScreenKeyboardShown;
        /// <summary>
        /// Stays null until the first native input arrives, which starts the delay.
        /// </summary>
        private Task? _inputHandleDelayTask;
        private readonly List<string> _digits = new();
        /// <summary>
        /// Guards _canAuthorize so that only one SetKeyboardAuthorized call is started at a time.
        /// </summary>
        private readonly object _authLock = new();
        private bool _canAuthorize = true;

        /// <summary>
        /// Keyboard Authorization Request ViewModel constructor.
        /// </summary>
        /// <param name="keyboardAuthorizationRequest">Instance of <see cref="KeyboardAuthorizationRequest"/>.</param>
        /// <param name="settingsManager">Instance of <see cref="IKesSettingsManager"/>.</param>
        /// <param name="authorizationControllerFactory">Instance of <see cref="IAuthorizationControllerFactory"/>.</param>
        /// <param name="inputProcessorFactory">Instance of <see cref="IInputProcessorFactory"/>.</param>
        /// <param name="badUsbStateEvents">Instance of <see cref="BadUsbStateEventsSubscription"/>.</param>
        /// <param name="timesProvider">Instance of <see cref="ITimesProvider"/>.</param>
        public KeyboardAuthorizationRequestViewModel(KeyboardAuthorizationRequest keyboardAuthorizationRequest,
            IKesSettingsManager settingsManager,
            IAuthorizationControllerFactory authorizationControllerFactory,
            IInputProcessorFactory inputProcessorFactory,
            BadUsbStateEventsSubscription badUsbStateEvents, 
            ITimesProvider timesProvider)
            : base("KeyboardAuthorization")
        {
            Guard.ArgumentIsNotNull(authorizationControllerFactory);
            Guard.ArgumentIsNotNull(keyboardAuthorizationRequest);
            Guard.ArgumentIsNotNull(inputProcessorFactory);

            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
            _badUsbStateEvents = Guard.EnsureArgumentIsNotNull(badUsbStateEvents);
            _timesProvider = Guard.EnsureArgumentIsNotNull(timesProvider);

            // The id names the controller and input processor, and it filters cancel events for
            // this request.
            _id = keyboardAuthorizationRequest.AuthorizationId;

            // Creation hands a weak handler for this instance to the input processor, so native
            // input reaches OnCommandInput and OnDigitInput.
            _authorizationController = MakeAuthorizationController(_id, authorizationControllerFactory, inputProcessorFactory);

            // The wrapper built in MakeAuthorizationController holds a disposable that removes
            // this subscription.
            _badUsbStateEvents.OnKeyboardAuthorizationCancelEvent += OnKeyboardAuthorizationCancelEvent;

            var keyboardAuthorizationTaskSettings = _settingsManager.KeyboardAuthorizationTaskSettings.GetSettings();
            IsOnScreenKeyboardAvailable = keyboardAuthorizationTaskSettings.enableVirtualKeyboard;

            // Placeholder until UpdateAuthorizationCodeInfo below replaces it with the real
            // barcode pattern.
            AuthorizationBarCode = new[] { false };
            IsAuthBarCodeAvailable = keyboardAuthorizationTaskSettings.enableBarcodeAuthorization;

            // AddDigit triggers this action when the code is complete, and AuthorizeKeyboard runs
            // through it after the KeyboardAuthDelay span.
            _deferredAction = DeferredActionFactory.CreateDebouncerOnUi(AuthorizeKeyboard, _timesProvider.GetTimeSpan(TimeId.KeyboardAuthDelay));

            // For example, manufacturer "A" and description "B" give "A : B".
            KeyboardTitle = keyboardAuthorizationRequest.Manufacturer + " : " + keyboardAuthorizationRequest.Description;

            InitializeCommands();
            // Loads the expected code and attempt count; if the controller cannot supply them, the
            // window is flagged to close right away.
            UpdateAuthorizationCodeInfo();
        }

        public ICommand AddDigitCommand { get; private set; }

        public ICommand RemoveDigitCommand { get; private set; }

        public ICommand SwitchOnScreenKeyboardStateCommand { get; private set; }

        public ICommand OnWindowClosingCommand { get; private set; }

        public uint AttemptsCount { get; private set; }

        public string AuthorizationCode { get; private set; } = string.Empty;

        public string KeyboardTitle { get; }

        public bool CloseWindowFlag { get; private set; }

        public bool IsWrongCode { get; private set; }

        public bool IsOnScreenKeyboardAvailable { get; }

        public bool IsOnScreenKeyboardShown
        {
            // When settings disable the on-screen keyboard this always reads false, whatever the
            // stored toggle is.
            get => IsOnScreenKeyboardAvailable && _isOnScreenKeyboardShown;
            set
            {
                _isOnScreenKeyboardShown = value;
                RaisePropertyChanged(nameof(IsOnScreenKeyboardShown));
            }
        }
        
        /// <summary>
        /// For example, entries "1", "2", "3" give "123".
        /// </summary>
        public string Digits => string.Join(string.Empty, _digits);

        /// <summary>
        /// One entry per code byte: true for a nonzero byte, false for zero.
        /// </summary>
        public IEnumerable<bool> AuthorizationBarCode { get; private set; }

        public bool IsAuthBarCodeAvailable { get; }

        /// <summary>
        /// Returns true for every handled command, including one skipped during the input delay;
        /// any value outside the listed cases fails the guard and returns false.
        /// </summary>
        internal bool OnCommandInput(InputCommand command)
        {
            Tracer.TraceInformation($"Handling command input event: command [{command}]; keyboard Id: [{_id}]");
            // The very first call only starts the delay, so that command is also skipped.
            if (IsInputHandleDelayActive())
            {
                Tracer.TraceInformation($"Skip command [{command}] input due to active input delay");
                return true;
            }

            switch (command)
            {
                case InputCommand.Cancel:
                    CancelAuthorization(CancellationReason.sUserRequest);
                    return true;
                case InputCommand.Clear:
                    RemoveLastDigit();
                    return true;
#pragma warning disable CS0618 
                // Escape and Confirm are accepted but do nothing.
                case InputCommand.Escape:
                case InputCommand.Confirm:
#pragma warning restore CS0618
                    return true;
            }

            Guard.Fail($"OnCommandInput Invalid argument {command}");

            return false;
        }

        /// <summary>
        /// The value is a character code; 49 becomes "1". Like commands, digits arriving during the
        /// input delay are dropped but still reported as handled.
        /// </summary>
        internal bool OnDigitInput(sbyte digit)
        {
            Tracer.TraceInformation($"Handling digit input event: key code [{digit}]; keyboard Id: [{_id}]");

            if (IsInputHandleDelayActive())
            {
                Tracer.TraceInformation($"Skip digit [{digit}] input due to active input delay");
                return true;
            }

            string unicode = ((char)digit).ToString();
            AddDigit(unicode);

            return true;

        }

        /// <summary>
        /// The first call creates the delay task and returns true, so the first input after
        /// construction is always ignored; after that, input is ignored until the
        /// KeyboardAuthInputDelay span completes.
        /// </summary>
        internal bool IsInputHandleDelayActive()
        {
            if (_inputHandleDelayTask == null)
            {
                _inputHandleDelayTask = Task.Delay(_timesProvider.GetTimeSpan(TimeId.KeyboardAuthInputDelay));
                return true;
            }

            return !_inputHandleDelayTask.IsCompleted;
        }

        private AuthorizationControllerWrapper MakeAuthorizationController(uint authorizationId,
            IAuthorizationControllerFactory authorizationControllerFactory,
            IInputProcessorFactory inputProcessorFactory)
        {
            var createAuthorizationControllerResult = authorizationControllerFactory.CreateAuthorizationController(authorizationId, out var authorizationController);

            Guard.Assert(createAuthorizationControllerResult == ResultCode.sOk && authorizationController != null, 
                $"Failed to create authorization controller. Result = {createAuthorizationControllerResult}");

            // The same handler instance goes to both the input processor and the wrapper.
            var inputHandler = new WeakInputHandler(this);

            var createInputProcessorResult = inputProcessorFactory.CreateInputProcessor(authorizationId, inputHandler, out var inputProcessor);
            Guard.Assert(createInputProcessorResult == ResultCode.sOk, $"Failed to create input processor. Result = {createInputProcessorResult}");

            Tracer.TraceInformation($"Input processor created with Id: [{authorizationId}]");

            // The disposable passed here unsubscribes the cancel event, tying that cleanup to the
            // wrapper.
            return new AuthorizationControllerWrapper(authorizationController,
                Tracer,
                Disposable.Create(() => _badUsbStateEvents.OnKeyboardAuthorizationCancelEvent -= OnKeyboardAuthorizationCancelEvent),
                inputProcessor,
                inputHandler);
        }

        /// <summary>
        /// Cancel events for other authorization ids are ignored; a matching one cancels with the
        /// event's reason and closes the window.
        /// </summary>
        private void OnKeyboardAuthorizationCancelEvent(uint id, CancellationReason reason)
        {
            Tracer.TraceInformation($"Keyboard authorization request revoke required for id = {id}");

            if (_id != id)
            {
                return;
            }

            CancelAuthorization(reason);
        }

        /// <summary>
        /// Takes a snapshot of the digits and clears _canAuthorize under the lock; a call that
        /// finds the flag already cleared returns without submitting.
        /// </summary>
        private void AuthorizeKeyboard()
        {
            string? digits = null;

            lock (_authLock)
            {
                if (!_canAuthorize)
                {
                    Tracer.TraceInformation("Cancelling authorization request due to previous authorization call running");
                    return;
                }

                digits = Digits;

                _canAuthorize = false;
            }

            Tracer.TraceInformation($"Authorization process started for {digits} code");
            
            // SetKeyboardAuthorized runs off the UI thread, and its negation (canRepeat) is
            // handled back on the UI thread.
            Task.Factory.StartNew(() => !_authorizationController.SetKeyboardAuthorized(digits!))
                .ContinueOnUi(canRepeat =>
                {
                    if (canRepeat)
                    {
                        // Refreshing also clears the entered digits, so the user starts a new
                        // code.
                        UpdateAuthorizationCodeInfo();

                        // The flag is restored only on this path; after CloseWindow it stays
                        // false, so no further submission can start.
                        _canAuthorize = true;
                        Tracer.TraceInformation($"Authorization process flag restored state: {this._canAuthorize}");
                    }
                    else
                    {
                        CloseWindow();
                    }
                });
        }

        /// <summary>
        /// Shows the barcode only if the barcode setting is enabled; a false result from the
        /// controller closes the window without touching the displayed values.
        /// </summary>
        private void UpdateAuthorizationCodeInfo()
        {
            if (!_authorizationController.GetAuthorizationCodeInfo(IsAuthBarCodeAvailable,
                    out var authorizationCodeBytes,
                    out var authorizationCode,
                    out var attemptsCount))
            {
                CloseWindow();
                return;
            }

            ClearDigits();

            AuthorizationCode = authorizationCode;
            AttemptsCount = attemptsCount;
            AuthorizationBarCode = authorizationCodeBytes.Select(b => b != 0);

            var authorizationMaxAttempts = _settingsManager.KeyboardAuthorizationTaskSettings.GetSettings().usbDeviceAuthorizationMaxAttempts;
            // For example, with a maximum of 3, an attempt count of 3 gives false and any other
            // count, such as 2, gives true.
            IsWrongCode = authorizationMaxAttempts != attemptsCount;

            Tracer.TraceInformation($"AuthorizationCode is '{AuthorizationCode}' with {AttemptsCount} attempts " +
                                    $"out of {authorizationMaxAttempts}.");

            // AddDigitCommand is raised with the rest, so bindings to it are re-evaluated for the
            // new code.
            RaisePropertyChanged(nameof(IsWrongCode), nameof(AuthorizationCode), nameof(AuthorizationBarCode),
                nameof(AddDigitCommand), nameof(AttemptsCount));
        }

        private void InitializeCommands()
        {
            AddDigitCommand = new DelegateCommand<string?>(AddDigit);
            RemoveDigitCommand = new DelegateCommand(RemoveLastDigit);
            // When the on-screen keyboard is unavailable the getter reads false, so each toggle
            // stores true and the shown value stays false.
            SwitchOnScreenKeyboardStateCommand = new DelegateCommand(() => { IsOnScreenKeyboardShown = !IsOnScreenKeyboardShown; });
            OnWindowClosingCommand = new DelegateCommand(() =>
                {
                    Tracer.TraceInformation($"OnWindowClosingCommand, CloseWindowFlag is {CloseWindowFlag}");

                    // Closing the window sends a user-request cancel only when the window was not
                    // already closed by the view model.
                    if (!CloseWindowFlag)
                    {
                        _authorizationController.CancelAutorization(CancellationReason.sUserRequest);
                    }
                });
        }

        /// <summary>
        /// Entries beyond the code length are ignored; if AuthorizationCode is empty, every digit
        /// is ignored. With a six-character code the sixth digit starts the deferred authorization
        /// and a seventh is discarded.
        /// </summary>
        private void AddDigit(string? digit)
        {
            Tracer.TraceInformation($"Add digit [{digit}]");

            if (_digits.Count >= AuthorizationCode.Length)
            {
                return;
            }

            _digits.Add(digit!);
            RaisePropertyChanged(nameof(Digits));
            Tracer.TraceInformation($"Digit [{digit}] added");

            if (_digits.Count < AuthorizationCode.Length)
            {
                return;
            }

            // Each complete entry triggers the deferred action; AuthorizeKeyboard's lock still
            // prevents a second concurrent submission.
            _deferredAction.Execute();
            Tracer.TraceInformation("Keyboard authorization delay started");
        }

        /// <summary>
        /// The change runs synchronously on the UI thread, so native input on another thread
        /// updates the list there; an empty list is left as is.
        /// </summary>
        private void RemoveLastDigit()
        {
            Tracer.TraceInformation("Trying to remove last digit");

            Executers.InUiSync(() =>
            {
                if (_digits.Count <= 0)
                {
                    return;
                }

                _digits.RemoveAt(_digits.Count - 1);
                RaisePropertyChanged(nameof(Digits));
            });
        }

        /// <summary>
        /// The controller is told first, then the window is flagged. The set flag keeps
        /// OnWindowClosingCommand from sending a second user-request cancel.
        /// </summary>
        private void CancelAuthorization(CancellationReason reason)
        {
            Tracer.TraceInformation($"Cancel was pressed. Reason = {reason}");
            _authorizationController.CancelAutorization(reason);
            CloseWindow();
        }

        private void ClearDigits()
        {
            Executers.InUiSync(() =>
            {
                _digits.Clear();
                RaisePropertyChanged(nameof(Digits));
            });
        }

        /// <summary>
        /// The flag is set on the UI thread and announced so bindings can observe the closure;
        /// OnWindowClosingCommand reads it to decide whether to cancel.
        /// </summary>
        private void CloseWindow()
        {
            Tracer.TraceInformation("Settings CloseWindowFlag to true.");

            Executers.InUiSync(() =>
            {
                CloseWindowFlag = true;
                RaisePropertyChanged(nameof(CloseWindowFlag));
            });
        }
    }
}
