/*
 * Runs a multi-step registration flow made of dialog view models: a registration form, then either
 * an additional-info form or an activation-code form, and after a successful web submission a
 * success form. The flow can loop back to the registration form. A browser control that hosts the
 * web registration page is built on the UI dispatcher in the background. Its readiness is
 * published once through a TaskCompletionSource, and both the form-loaded check and every
 * submission await it. Only one dialog's Decided handler is attached at a time, and its detach
 * action is kept in a single field that is cleared before each step change. When the interaction
 * is handled, a close statistic is sent that depends on which dialog is current.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.Kart.UI.Extensions;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.Kart.UI.Registration.Services.Statistic;
using NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Visuals.Controls.Browser;
using NorveVia.UI.Core.Visuals.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Trace;

using ActivationResult = NorveVia.Kart.UI.Registration.Services.ActivationResult;

namespace NorveVia.Kart.UI.Registration.ViewModel
{
    /// <summary>
    /// Holds the current dialog and the browser control for the view, and keeps the entered user
    /// data between steps so that the flow can go back and forth.
    /// </summary>
    public sealed class RegistrationControlViewModel : InteractionObject
    {
        /// <summary>
        /// Resolved on the first Value access, which already happens in the constructor through
        /// StartRegistration.
        /// </summary>
        private readonly Lazy<IRegistrationService> _registrationService;
        /// <summary>
        /// Each factory builds a fresh dialog view model every time its step is opened, so handlers
        /// are never reused across visits.
        /// </summary>
        private readonly Func<UserData, RegistrationViewModel> _registrationVm;
        private readonly Func<ActivationCodeViewModel> _activationCodeVm;
        /// <summary>
        /// The factory receives OnCloseRegistrationDataDialog as the close callback of the
        /// additional-info dialog.
        /// </summary>
        private readonly Func<Action<RegistrationDataViewModel>, RegistrationDataViewModel> _registrationDataVm;
        /// <summary>
        /// Takes the e-mail to show and the action the success dialog uses to resubmit the form.
        /// </summary>
        private readonly Func<string, Action, SuccessRegistrationViewModel> _successRegistrationVmFactory;
        /// <summary>
        /// Defers calling the product environment factory until a form check or a submission first
        /// needs the edition.
        /// </summary>
        private readonly Lazy<ProductEdition> _kartEdition;
        private readonly RegistrationStatisticFacade _registrationStatistic;
        private readonly RegistrationFormTrigger _trigger;

        /// <summary>
        /// Completed exactly once by InitBrowserAsync, either with a web service or with null. A
        /// null result makes the form check report false and submission report FormNotFound.
        /// </summary>
        private readonly TaskCompletionSource<IWebRegistrationService> _browserLoadedTcs;
        private readonly Func<BrowserControl, IWebMessageReceiver, IWebRegistrationService> _webRegistrationServiceFactory;
        private readonly IRegistrationPagePath _registrationPagePath;
        private readonly IBrowserLoadTimeoutProvider _browserLoadTimeoutProvider;

        private static readonly ComponentTracer _tracer
            = ComponentTracer.Get(TraceComponents.Registration, nameof(RegistrationControlViewModel));

        private BaseViewModel _currentDialog;
        /// <summary>
        /// Seeded from the service's stored data on the first StartRegistration and replaced
        /// whenever the registration form is decided. Later visits reuse it, so the form opens with
        /// the last values entered.
        /// </summary>
        private UserData _userData;
        /// <summary>
        /// Kept so that the success dialog's resubmit action can send the same additional data
        /// again.
        /// </summary>
        private AdditionalUserData _additionalUserData;
        /// <summary>
        /// Detaches the Decided handler of the current dialog. Each Show method overwrites it, so
        /// only the latest subscription can be removed.
        /// </summary>
        private Action _unregisterViewModelAction;
        private BrowserControl _browserControl;

        public RegistrationControlViewModel(
            Lazy<IRegistrationService> registrationService,
            Func<UserData, RegistrationViewModel> registrationVm,
            Func<ActivationCodeViewModel> activationCodeVm,
            Func<Action<RegistrationDataViewModel>, RegistrationDataViewModel> registrationDataVm,
            Func<string, Action, SuccessRegistrationViewModel> successRegistrationVmFactory,
            Func<BrowserControl, IWebMessageReceiver, IWebRegistrationService> webRegistrationServiceFactory,
            Func<ProductEnvironment> productEnvironmentFactory,
            RegistrationStatisticFacade registrationStatistic,
            IWebMessageReceiver webMessageReceiver,
            RegistrationFormTrigger trigger,
            IRegistrationPagePath registrationPagePath,
            IBrowserInitializer browserInitializer,
            IBrowserLoadTimeoutProvider browserLoadTimeoutProvider)
        {
            // The receiver is not stored; it is only wired into the browser configuration and the
            // web service factory.
            Guard.ArgumentIsNotNull(webMessageReceiver);

            _registrationService = Guard.EnsureArgumentIsNotNull(registrationService);
            _registrationVm = Guard.EnsureArgumentIsNotNull(registrationVm);
            _activationCodeVm = Guard.EnsureArgumentIsNotNull(activationCodeVm);
            _registrationDataVm = Guard.EnsureArgumentIsNotNull(registrationDataVm);
            _successRegistrationVmFactory = Guard.EnsureArgumentIsNotNull(successRegistrationVmFactory);
            _registrationStatistic = Guard.EnsureArgumentIsNotNull(registrationStatistic);
            _webRegistrationServiceFactory = Guard.EnsureArgumentIsNotNull(webRegistrationServiceFactory);
            _registrationPagePath = Guard.EnsureArgumentIsNotNull(registrationPagePath);
            // Stored as passed and attached to every statistic this class sends.
            _trigger = trigger;

            ((IBrowserInitializer)Guard.EnsureArgumentIsNotNull(browserInitializer)).StartWarmup();

            Guard.ArgumentIsNotNull(productEnvironmentFactory);
            // The lambda defers the environment lookup, so building this view model does not call
            // the factory.
            _kartEdition = new Lazy<ProductEdition>(() => productEnvironmentFactory().KartEdition);
            // Must exist before InitBrowserAsync and StartRegistration, because both attach
            // continuations to its task.
            _browserLoadedTcs = new TaskCompletionSource<IWebRegistrationService>();

            _browserLoadTimeoutProvider = Guard.EnsureArgumentIsNotNull(browserLoadTimeoutProvider);

            // The returned task is not awaited. Browser creation is queued on the UI dispatcher
            // while the constructor goes on.
            InitBrowserAsync(webMessageReceiver);
            // Opens the first dialog synchronously. Its IsLoading flag stays set until the browser
            // task completes and the form check runs.
            StartRegistration();
        }

        public BaseViewModel CurrentDialog
        {
            get => _currentDialog;
            // The callback traces each new dialog that is assigned.
            set => SetProperty(ref _currentDialog, value, v =>
            {
                _tracer.TraceInformation($"Current dialog changed to {v}");
            });
        }

        public BrowserControl BrowserControl
        {
            get => _browserControl;
            private set => SetProperty(ref _browserControl, value);
        }

        /// <summary>
        /// Disposes the browser before clearing both properties, so the view stops showing a
        /// disposed control.
        /// </summary>
        protected override void OnInteractionCompleted()
        {
            BrowserControl?.Dispose();
            CurrentDialog = null;
            BrowserControl = null;
        }

        /// <summary>
        /// Picks the close statistic from the type of the dialog that is current when the
        /// interaction is handled.
        /// </summary>
        protected override void OnHandled()
        {
            // The IsLoading check skips the registration form while it is still loading. In the
            // FormNotFound path the FormNotFound statistic was already sent and IsLoading was
            // never cleared, so no second ClosedManually statistic is sent.
            if (CurrentDialog is RegistrationViewModel registrationViewModel && !registrationViewModel.IsLoading)
            {
                // Persists the partially entered name and e-mail so that a later run can prefill
                // them. The fourth value is passed as an empty string.
                _registrationService.Value.SaveUserData(new NorveVia.Kart.UI.Registration.Services.UserData(registrationViewModel.FirstName, registrationViewModel.LastName, registrationViewModel.Email, string.Empty));
                SendRegistrationStatistic(registrationViewModel, "ClosedManually");
            }

            if (CurrentDialog is ActivationCodeViewModel activationCodeViewModel)
            {
                SendActivationCodeStatistic(activationCodeViewModel, activationCodeViewModel.ActivationError.AsRegistrationMessage());
            }

            if (CurrentDialog is SuccessRegistrationViewModel successRegistrationViewModel)
            {
                SuccessRegistrationViewModel s = successRegistrationViewModel;
                string t;
                // Translates the success dialog's activation result into a statistic message. Null
                // means no code was tried, so it counts as ClosedManually, and any other value
                // throws.
                switch (successRegistrationViewModel.ActivationError)
                {
                    case ActivationResult.WrongActivationCode:
                        t = "WrongActivationCode";
                        break;
                    case ActivationResult.IncorrectEdition:
                        t = "ActivationCodeIncorrectEdition";
                        break;
                    case ActivationResult.GeneralError:
                        t = "ActivationCodeGeneralError";
                        break;
                    case ActivationResult.Success:
                        t = "CorrectActivationCode";
                        break;
                    case null:
                        t = "ClosedManually";
                        break;
                    default: throw new UnexpectedValueException(successRegistrationViewModel.ActivationError);
                }
                SendSuccessRegistrationStatistic(s, t);
            }

            // Detaches the current dialog's handler so that a late Decided event cannot start
            // another step after handling.
            CallUnregisterViewModelAction();

            ((_browserLoadTimeoutProvider as IDisposable))?.Dispose();
        }

        /// <summary>
        /// Runs when the additional-info dialog closes. Confirmed closes are handled by its Decided
        /// handler, so only unconfirmed closes go on to register.
        /// </summary>
        private void OnCloseRegistrationDataDialog(RegistrationDataViewModel registrationDataViewModel)
        {
            if (!registrationDataViewModel.IsConfirmed)
            {
                // Flags the dialog as registering before the registration attempt.
                registrationDataViewModel.IsRegistering = true;
                // The manual close is reported before the empty fields are filled in, so the
                // statistic shows what the user actually typed.
                SendRegistrationDataStatistic(registrationDataViewModel, "ClosedManually");

                // RegisterUser dereferences the user data, so it must already have been set by the
                // registration form.
                Guard.ArgumentIsNotNull(_userData);

                // The first name is passed to FillInEmptyFields, or an empty string when it is
                // null.
                registrationDataViewModel.FillInEmptyFields(_userData.FirstName ?? string.Empty);

                RegisterUser(
                    _userData,
                    registrationDataViewModel,
                    new AdditionalUserData(
                        registrationDataViewModel.CompanyName,
                        registrationDataViewModel.PCsNumber,
                        registrationDataViewModel.SelectedCountry.Value,
                        registrationDataViewModel.State,
                        registrationDataViewModel.PhoneNumber));
            }
        }

        /// <summary>
        /// Creates the browser control on the UI thread and then completes _browserLoadedTcs,
        /// waiting up to the configured timeout for the page to stop being busy when a timeout is
        /// enabled.
        /// </summary>
        private Task InitBrowserAsync(IWebMessageReceiver webMessageReceiver)
        {
            // Set by OnIsBrowserNotBusyChanged when the browser reports it is no longer busy. The
            // continuation waits on it.
            AutoResetEvent browserNotBusyEvent = new(false);
            var browserConfig = new EdgeBrowserConfiguration
            {
                WebMessageReciever = webMessageReceiver.OnWebMessageReceived
            };

            // Runs at Background priority, so other queued UI work runs before the control is
            // created.
            return Executers.InUiAsync(() =>
            {
                string path = _registrationPagePath.GetPath();
                // Without a page path no control is created, and the continuation completes the
                // source with null.
                if (path.IsNullOrEmpty())
                {
                    return null;
                }

                BrowserControl = new BrowserControl(browserConfig)
                {
                    ContentProvider = new ContentProvider(path)
                };

                // The handler is attached only when the timeout is enabled. Otherwise the
                // continuation does not wait at all.
                if (_browserLoadTimeoutProvider.IsEnabled)
                {
                    BrowserControl.BusyChanged += OnIsBrowserNotBusyChanged;
                }

                return BrowserControl;
            }, DispatcherPriority.Background).ContinueWith(initBrowserTask =>
            {
                // If creating the control on the UI thread failed, it is treated as no control.
                Guard.Assert(initBrowserTask.IsCompletedSuccessfully, "Failed to create BrowserControl");
                // The finally block disposes the event on every branch, including the early
                // returns.
                try
                {
                    // A faulted or cancelled creation task is treated the same as a missing
                    // control.
                    BrowserControl browserControl = initBrowserTask.IsCompletedSuccessfully ? initBrowserTask.Result : null;
                    if (browserControl is null)
                    {
                        Tracer.TraceWarning("Failed to create browser control");
                        _browserLoadedTcs.SetResult(null);
                        return;
                    }

                    Tracer.TraceInformation("Started waiting for browser control to finish loading");
                    // Blocks the continuation's thread. For example, with a 5000 ms timeout and a
                    // page that frees up after 2000 ms, WaitOne returns true and the web service
                    // is created. If the page never frees up, WaitOne returns false after 5000 ms
                    // and the source gets null.
                    if (_browserLoadTimeoutProvider.IsEnabled && !browserNotBusyEvent.WaitOne(_browserLoadTimeoutProvider.GetTimeoutInMilliseconds()))
                    {
                        Tracer.TraceWarning("Timed out waiting for browser control to finish loading");
                        // Detaches the handler after a timeout so that a late busy change does not
                        // signal the event.
                        if (BrowserControl is not null)
                        {
                            BrowserControl.BusyChanged -= OnIsBrowserNotBusyChanged;
                        }

                        _browserLoadedTcs.SetResult(null);
                        return;
                    }

                    // The service is built from the local control that was created on the UI
                    // thread.
                    _browserLoadedTcs.SetResult(_webRegistrationServiceFactory(browserControl, webMessageReceiver));
                }
                finally
                {
                    browserNotBusyEvent.Dispose();
                    // Setting the variable to null makes the handler's null-conditional Set skip
                    // the disposed event. The catch in the handler covers a Set that runs between
                    // the null check and the disposal.
                    browserNotBusyEvent = null;
                }
            });

            // Captures browserNotBusyEvent from the enclosing method, so it sees the nulling done
            // in the finally block.
            void OnIsBrowserNotBusyChanged(bool isBusy)
            {
                if (!isBusy)
                {
                    Tracer.TraceInformation("Browser control got free");

                    if (BrowserControl is not null)
                    {
                        // Detaches itself so that only the first change to not busy signals the
                        // wait.
                        BrowserControl.BusyChanged -= OnIsBrowserNotBusyChanged;
                        try
                        {
                            browserNotBusyEvent?.Set();
                        }
                        catch (ObjectDisposedException)
                        {
                            // The wait already ended and released the event.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the registration form. It is called from the constructor and again when the
        /// activation-code or success dialog asks to change the e-mail.
        /// </summary>
        private void StartRegistration()
        {
            // The service is asked only when there is no data yet, so return visits keep the
            // user's latest input.
            if (_userData is null)
            {
                _registrationService.Value.StartRegistration(out var userData);
                if (userData is not null)
                {
                    _userData = userData.ToViewModelUserData();
                }
            }

            var registrationVm = _registrationVm(_userData);
            // Holds the form in a loading state until the web page check below finishes.
            registrationVm.IsLoading = true;
            registrationVm.Decided += OnRequestCodeDecided;

            // Stored so that any later step change, or handling, can detach OnRequestCodeDecided.
            _unregisterViewModelAction = () => registrationVm.Decided -= OnRequestCodeDecided;
            CurrentDialog = registrationVm;

            // The continuation may run off the UI thread, so the dialog changes are sent through
            // Executers.InUiAsync.
            CheckBitrixFormLoadedAsync().ContinueWith(task =>
            {
                // A faulted check counts as a form that was not loaded.
                bool isFormLoaded = task.IsCompletedSuccessfully && task.Result;
                if (isFormLoaded)
                {
                    Executers.InUiAsync(() => registrationVm.IsLoading = false);
                    return;
                }

                // The false argument leaves out field ids, since the form was never usable.
                SendRegistrationStatistic(registrationVm, "FormNotFound", false);
                // Passes null user data when neither the service nor an earlier form supplied any.
                _registrationService.Value.FinishRegistration(WebRegistrationResult.FormNotFound, _userData?.ToServiceUserData(string.Empty));
                // IsLoading stays true here, which is what makes OnHandled skip the ClosedManually
                // statistic for this dialog.
                Executers.InUiAsync(Handle);
            });

            // A confirmed form moves on to the additional-info dialog. Any other decision opens
            // the activation-code dialog.
            void OnRequestCodeDecided()
            {
                CallUnregisterViewModelAction();

                // Takes a snapshot of the entered fields before the next dialog replaces the
                // current one.
                _userData = new UserData(registrationVm.FirstName, registrationVm.LastName, registrationVm.Email);
                if (registrationVm.IsConfirmed)
                {
                    InUiAsync(() => ShowRegistrationDialog(_userData));
                    return;
                }

                ShowInputActivationCodeDialog();
            }
        }

        /// <summary>
        /// Checks that the web page shows the registration form, choosing the Russian variant when
        /// the culture starts with "ru": "ru-RU" gives true and "en-US" gives false.
        /// </summary>
        private Task<bool> CheckBitrixFormLoadedAsync()
        {
            var isRuForm = LocalizationPropertiesManager.Culture.StartsWith("ru");
            // A null service from a failed or timed-out browser load gives a completed false
            // instead of a fault.
            return _browserLoadedTcs.Task.ContinueWith(task => task.Result?.IsRegistrationFormLoadedAsync(isRuForm, _kartEdition.Value) ?? Task.FromResult(false)).Unwrap();
        }

        /// <summary>
        /// Opens the additional-info dialog for the user data captured from the registration form.
        /// </summary>
        private void ShowRegistrationDialog(UserData userData)
        {
            _tracer.TraceMethodInfo(@"Opening additional info form", nameof(ShowRegistrationDialog));

            var registrationDataVm = _registrationDataVm(OnCloseRegistrationDataDialog);

            registrationDataVm.Decided += registrationDataVmOnDecided;

            _unregisterViewModelAction = () => registrationDataVm.Decided -= registrationDataVmOnDecided;

            CurrentDialog = registrationDataVm;

            void registrationDataVmOnDecided()
            {
                CallUnregisterViewModelAction();

                // An unconfirmed decision does nothing here, because the close callback passed to
                // the factory covers that case.
                if (registrationDataVm.IsConfirmed)
                {
                    RegisterUser(userData, registrationDataVm, new AdditionalUserData(registrationDataVm.CompanyName, registrationDataVm.PCsNumber, registrationDataVm.SelectedCountry.Value, registrationDataVm.State, registrationDataVm.PhoneNumber));
                }
            }
        }

        /// <summary>
        /// Opens the activation-code dialog. Confirming ends the interaction, and declining goes
        /// back to the registration form.
        /// </summary>
        private void ShowInputActivationCodeDialog()
        {
            _tracer.TraceMethodInfo(@"Opening activation code form", nameof(ShowInputActivationCodeDialog));

            var activationCodeVm = _activationCodeVm();

            activationCodeVm.Decided += activationCodeVmOnDecided;

            _unregisterViewModelAction = () => activationCodeVm.Decided -= activationCodeVmOnDecided;

            CurrentDialog = activationCodeVm;

            void activationCodeVmOnDecided()
            {
                CallUnregisterViewModelAction();

                if (activationCodeVm.IsConfirmed)
                {
                    _tracer.TraceMethodInfo(@"Confirmed activation code", nameof(ShowInputActivationCodeDialog));
                    // No statistic is sent here. OnHandled reports this dialog with its activation
                    // error message.
                    Handle();
                    return;
                }

                _tracer.TraceMethodInfo(@"Opening registration form to change e-mail", nameof(ShowInputActivationCodeDialog));
                // Going back is reported as Navigation before the registration form replaces this
                // dialog.
                SendActivationCodeStatistic(activationCodeVm, "Navigation");
                StartRegistration();
            }
        }

        /// <summary>
        /// Creates a registration code, submits the web form, records the result with the service
        /// and statistics, and then either opens the success dialog or ends the interaction.
        /// </summary>
        private void RegisterUser(UserData userData, RegistrationDataViewModel registrationDataVm, AdditionalUserData additionalUserData)
        {
            // Stored before the code check so that a later resubmission from the success dialog
            // uses the same additional data.
            _additionalUserData = additionalUserData;

            // On failure it returns without submitting and without changing the current dialog.
            if (!_registrationService.Value.CreateRegistrationCode(userData.Email, out var registrationCode))
            {
                _tracer.TraceWarning(@"Failed to create registration code");
                return;
            }

            // The result is processed on the UI thread at Normal priority, because it changes
            // CurrentDialog.
            SubmitRegistrationForm(userData, additionalUserData).ContinueOnUi(result =>
            {
                // The phone number travels with the user data given to the service.
                _registrationService.Value.FinishRegistration(result, userData.ToServiceUserData(additionalUserData.Phone));
                // Maps each web result to its statistic message, and an unknown result throws.
                SendRegistrationDataStatistic(registrationDataVm,
                    result switch
                    {
                        WebRegistrationResult.OK => "RegisterApplied",
                        WebRegistrationResult.Error => "ErrorRegistration",
                        WebRegistrationResult.FormNotFound => "FormNotFound",
                        WebRegistrationResult.FormSubmitFailed => "FormSubmitFailed",
                        _ => throw new UnexpectedValueException(result)
                    });

                // Only OK leads to the success dialog, and every other result ends the interaction
                // through Handle.
                if (result == WebRegistrationResult.OK)
                {
                    ShowSuccessRegistrationDialog(userData);
                }
                else if (registrationDataVm.IsConfirmed || (result != WebRegistrationResult.OK/* is checked anyway above*/))
                {
                    Handle();
                }
            }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Submits the user and additional data through the web service once the browser task has
        /// completed.
        /// </summary>
        private Task<WebRegistrationResult> SubmitRegistrationForm(UserData userData, AdditionalUserData additionalUserData)
        {
            // Region takes precedence and language is the fallback. For example, an empty region
            // with language "ru" uses the language check.
            bool isRuLoc = LocalizationPropertiesManager.LocalizationInfo.Region.IsNotNullOrEmpty()
                ? LocalizationPropertiesManager.LocalizationInfo.Region.IsRuRegion()
                : LocalizationPropertiesManager.LocalizationInfo.Language.IsRuRegion();

            return _browserLoadedTcs.Task.ContinueWith(task =>
                task.Result?.RegisterUserAsync(userData.ToRegistrationData(additionalUserData, isRuLoc) with { IsHomeEdition = _kartEdition.Value == ProductEdition.Home })
                ?? Task.FromResult(WebRegistrationResult.FormNotFound)).Unwrap();
        }

        /// <summary>
        /// Invokes the stored detach action and clears it, so a second call does nothing.
        /// </summary>
        private void CallUnregisterViewModelAction()
        {
            _unregisterViewModelAction?.Invoke();
            _unregisterViewModelAction = null;
        }

        /// <summary>
        /// Opens the success dialog. Its resubmit action reads the _userData and
        /// _additionalUserData fields when it runs, so it sends the values stored at that moment.
        /// </summary>
        private void ShowSuccessRegistrationDialog(UserData userData)
        {
            _tracer.TraceMethodInfo(@"Opening success registration form", nameof(ShowSuccessRegistrationDialog));

            var successRegistrationVm = _successRegistrationVmFactory(userData.Email, () =>
                SubmitRegistrationForm(_userData, _additionalUserData).ContinueWith(t =>
                {
                    _tracer.TraceInformation($"Form resubmition result: [{t.Result}]");
                }));

            successRegistrationVm.Decided += SuccessRegistrationVmOnDecided;

            _unregisterViewModelAction = () => successRegistrationVm.Decided -= SuccessRegistrationVmOnDecided;

            CurrentDialog = successRegistrationVm;

            // Confirming ends the interaction. Otherwise the flow returns to the registration form
            // so the e-mail can be changed.
            void SuccessRegistrationVmOnDecided()
            {
                CallUnregisterViewModelAction();

                if (successRegistrationVm.IsConfirmed)
                {
                    _tracer.TraceMethodInfo(@"Confirmed activation code", nameof(ShowSuccessRegistrationDialog));
                    Handle();
                    return;
                }

                _tracer.TraceMethodInfo(@"Opening registration form to change e-mail", nameof(ShowSuccessRegistrationDialog));
                StartRegistration();
            }
        }

        /// <summary>
        /// Builds close statistics for the registration form. The isNeedControlInitialize flag
        /// turns off collecting field ids.
        /// </summary>
        private void SendRegistrationStatistic(RegistrationViewModel registrationViewModel, string errorMessage, bool isNeedControlInitialize = true)
        {
            var registrationStatistics = new RegistrationStatistics
            {
                ErrorMessage = errorMessage,
                ErrorCode = RegistrationMessages.GetRegistrationStatisticsErrorCode(errorMessage),
            };

            if (isNeedControlInitialize)
            {
                registrationStatistics.FilledFieldIds.AddRange(RegistrationStatisticProvider.GetFilledFieldIds(registrationViewModel));
                registrationStatistics.UnfilledFieldIds.AddRange(RegistrationStatisticProvider.GetUnfilledFieldIds(registrationViewModel));
                registrationStatistics.InvalidFieldIds.AddRange(RegistrationStatisticProvider.GetInvalidFieldIds(registrationViewModel));
            }

            _registrationStatistic.SendOnFormCloseStatistic(RegistrationFormId.Register, _trigger, registrationStatistics);
        }

        /// <summary>
        /// Reports the additional-info form's own field ids. When user data exists, it adds the
        /// registration form's filled and unfilled ids and always marks "subscriptionOptIn" as
        /// filled.
        /// </summary>
        private void SendRegistrationDataStatistic(RegistrationDataViewModel registrationDataViewModel, string errorMessage)
        {
            var registrationStatistics = new RegistrationStatistics
            {
                ErrorMessage = errorMessage,
                ErrorCode = RegistrationMessages.GetRegistrationStatisticsErrorCode(errorMessage),
            };

            registrationStatistics.FilledFieldIds.AddRange(RegistrationDataStatisticProvider.GetFilledFieldIds(registrationDataViewModel));
            registrationStatistics.UnfilledFieldIds.AddRange(RegistrationDataStatisticProvider.GetUnfilledFieldIds(registrationDataViewModel));
            registrationStatistics.InvalidFieldIds.AddRange(RegistrationDataStatisticProvider.GetInvalidFieldIds(registrationDataViewModel));

            if (_userData is not null)
            {
                registrationStatistics.FilledFieldIds.AddRange(RegistrationStatisticProvider.GetFilledFieldIds(_userData));
                registrationStatistics.FilledFieldIds.Add("subscriptionOptIn");
                registrationStatistics.UnfilledFieldIds.AddRange(RegistrationStatisticProvider.GetUnfilledFieldIds(_userData));
            }

            _registrationStatistic.SendOnFormCloseStatistic(RegistrationFormId.AdditionalInfo, _trigger, registrationStatistics);
        }

        /// <summary>
        /// Reports the success dialog's field ids under the SuccessRegistration form id.
        /// </summary>
        private void SendSuccessRegistrationStatistic(SuccessRegistrationViewModel successRegistrationViewModel, string errorMessage)
        {
            var registrationStatistics = new RegistrationStatistics
            {
                ErrorMessage = errorMessage,
                ErrorCode = RegistrationMessages.GetRegistrationStatisticsErrorCode(errorMessage),
            };

            registrationStatistics.FilledFieldIds.AddRange(SuccessRegistrationStatisticProvider.GetFilledFieldIds(successRegistrationViewModel));
            registrationStatistics.UnfilledFieldIds.AddRange(SuccessRegistrationStatisticProvider.GetUnfilledFieldIds(successRegistrationViewModel));
            registrationStatistics.InvalidFieldIds.AddRange(SuccessRegistrationStatisticProvider.GetInvalidFieldIds(successRegistrationViewModel));
            _registrationStatistic.SendOnFormCloseStatistic(RegistrationFormId.SuccessRegistration, _trigger, registrationStatistics);
        }

        /// <summary>
        /// Reports the activation-code dialog's field ids under the Activation form id.
        /// </summary>
        private void SendActivationCodeStatistic(ActivationCodeViewModel activationCodeViewModel, string errorMessage)
        {
            var registrationStatistics = new RegistrationStatistics
            {
                ErrorMessage = errorMessage,
                ErrorCode = RegistrationMessages.GetRegistrationStatisticsErrorCode(errorMessage),
            };

            registrationStatistics.FilledFieldIds.AddRange(ActivationCodeStatisticProvider.GetFilledFieldIds(activationCodeViewModel));
            registrationStatistics.UnfilledFieldIds.AddRange(ActivationCodeStatisticProvider.GetUnfilledFieldIds(activationCodeViewModel));
            registrationStatistics.InvalidFieldIds.AddRange(ActivationCodeStatisticProvider.GetInvalidFieldIds(activationCodeViewModel));
            _registrationStatistic.SendOnFormCloseStatistic(RegistrationFormId.Activation, _trigger, registrationStatistics);
        }
    }
}
