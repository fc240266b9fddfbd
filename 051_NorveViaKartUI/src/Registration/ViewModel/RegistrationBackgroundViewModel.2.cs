/*
 * View model that hosts an embedded browser showing a registration form and drives registration
 * through it. The constructor starts two flows at once. One builds the BrowserControl on the UI
 * thread and waits off that thread for it to stop being busy, then resolves _browserLoadedTcs with
 * a web registration service, or with null on failure or timeout. The other gets user data from
 * IRegistrationService, waits on that same task to check the form, submits the data and passes the
 * result to FinishRegistration. The missing-data, form-not-loaded and finished paths all end in
 * CloseWindow, which raises CloseFlag and disposes the browser.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.Kart.UI.Extensions;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Visuals.Controls.Browser;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kart.UI.Registration.ViewModel;

public sealed class RegistrationBackgroundViewModel : BaseViewModel
{
    /// <summary>
    /// Both readers of this task turn a null result into a negative outcome: false or FormNotFound.
    /// </summary>
    private readonly TaskCompletionSource<IWebRegistrationService> _browserLoadedTcs;
    /// <summary>
    /// Computed once and passed both to the form check and to ToRegistrationData.
    /// </summary>
    private readonly bool _isRuLoc;
    private readonly ProductEdition _kartEdition;
    private readonly IRegistrationService _registrationService;
    private readonly IRegistrationPagePath _registrationPagePath;
    private readonly Func<BrowserControl, IWebMessageReceiver, IWebRegistrationService> _webRegistrationServiceFactory;
    private readonly IBrowserLoadTimeoutProvider _browserLoadTimeoutProvider;

    private BrowserControl? _browserControl;

    /// <summary>
    /// Set by CloseWindow so the view closes; CreateBrowserControl also reads it to skip making a
    /// browser.
    /// </summary>
    private bool _closeFlag;

    public RegistrationBackgroundViewModel(IRegistrationPagePath registrationPagePath,
        IRegistrationService registrationService,
        IWebMessageReceiver webMessageReceiver,
        IBrowserLoadTimeoutProvider browserLoadTimeoutProvider,
        ProductEnvironment productEnvironment,
        Func<BrowserControl, IWebMessageReceiver, IWebRegistrationService> webRegistrationServiceFactory) : base(TraceComponents.Registration)
    {
        _registrationPagePath = Guard.EnsureArgumentIsNotNull(registrationPagePath);
        _registrationService = Guard.EnsureArgumentIsNotNull(registrationService);
        _webRegistrationServiceFactory = Guard.EnsureArgumentIsNotNull(webRegistrationServiceFactory);
        _kartEdition = Guard.EnsureArgumentIsNotNull(productEnvironment).KartEdition;
        _browserLoadTimeoutProvider = Guard.EnsureArgumentIsNotNull(browserLoadTimeoutProvider);
        // Region takes precedence; the language is consulted only when the region is null or
        // empty.
        _isRuLoc = LocalizationPropertiesManager.LocalizationInfo.Region.IsNotNullOrEmpty() ?
            LocalizationPropertiesManager.LocalizationInfo.Region.IsRuRegion() : LocalizationPropertiesManager.LocalizationInfo.Language.IsRuRegion();

        // Must exist before the two calls below, since both flows continue from its task.
        _browserLoadedTcs = new TaskCompletionSource<IWebRegistrationService>();

        // Both calls are fire-and-forget; failures reach the rest of the flow only through the
        // result of _browserLoadedTcs.
        InitBrowserAsync(Guard.EnsureArgumentIsNotNull(webMessageReceiver));
        StartRegistrationAsync();
    }

    public BrowserControl? BrowserControl
    {
        get => _browserControl;
        private set => SetProperty(ref _browserControl, value);
    }
    
    public bool CloseFlag
    {
        get => _closeFlag;
        set => SetProperty(ref _closeFlag, value);
    }

    /// <summary>
    /// Waits for the browser flow without blocking; a null service yields false without querying
    /// the page.
    /// </summary>
    private Task<bool> CheckBitrixFormLoadedAsync()
        => _browserLoadedTcs.Task.ContinueWith(task => task.Result?.IsRegistrationFormLoadedAsync(_isRuLoc, _kartEdition) ?? Task.FromResult(false)).Unwrap();

    private void CloseWindow()
    {
        Tracer.TraceMethodInfo("Closing registration window");
        // Only the UI part is queued; the timeout provider is disposed right away on the calling
        // thread, which may be a pool thread.
        InUiAsync(Execute);

        (_browserLoadTimeoutProvider as IDisposable)?.Dispose();
        return;

        void Execute()
        {
            CloseFlag = true;
            BrowserControl?.Dispose();
            // Clearing the property makes later busy events and the timeout path find no browser.
            BrowserControl = null;
        }
    }

    private Task InitBrowserAsync(IWebMessageReceiver webMessageReceiver)
    {
        // Set by OnBrowserBusyChanged on the first not-busy report; the continuation waits on it.
        var browserNotBusyEvent = new AutoResetEvent(false);
        
        var browserConfig = new EdgeBrowserConfiguration
        {
            WebMessageReciever = webMessageReceiver.OnWebMessageReceived
        };

        BrowserControl CreateBrowserControl()
        {
            var bitrixFormUrl = _registrationPagePath.GetPath();
            // Null tells the continuation that no browser exists, so registration is skipped; so
            // does a window that already closed, whose close would not dispose a browser made now.
            if (bitrixFormUrl.IsNullOrEmpty() || CloseFlag)
                return null!; 

            BrowserControl = new BrowserControl(browserConfig)
            {
                ContentProvider = new ContentProvider(bitrixFormUrl)
            };
            
            // The handler removes itself on the first not-busy report, so it signals at most once.
            BrowserControl.BusyChanged += OnBrowserBusyChanged;

            return BrowserControl;
        }

        void OnBrowserBusyChanged(bool isBusy)
        {
            if (isBusy)
                return;

            Tracer.TraceInformation("Browser control got free");
            if (BrowserControl is not {} browser)
                return;
                       
            browser.BusyChanged -= OnBrowserBusyChanged;
            // The local is nulled after disposal in the finally; a call between the two finds the
            // event already disposed.
            try
            {
                browserNotBusyEvent?.Set();
            }
            catch (ObjectDisposedException)
            {
                // The wait already ended and released the event.
            }
        }

        // The continuation runs off the UI thread, so the blocking WaitOne below does not stall
        // the UI.
        return Executers.InUiAsync(CreateBrowserControl, DispatcherPriority.Background)
            .ContinueWith(initBrowserTask =>
            {
                // If creation faulted, reading Result below throws into the catch, which still
                // resolves the task with null.
                Guard.Assert(initBrowserTask.IsCompletedSuccessfully, "Failed to create BrowserControl");
                try
                {
                    if (initBrowserTask.Result is not { } browser)
                    {
                        Tracer.TraceWarning("Failed to create browser control");
                        _browserLoadedTcs.SetResult(default!);
                        return;
                    }
                    Tracer.TraceInformation("Started waiting for browser control to finish loading");
                    // If the provider returns 30000, this gives false after 30 seconds without a
                    // not-busy report.
                    if (!browserNotBusyEvent.WaitOne(_browserLoadTimeoutProvider.GetTimeoutInMilliseconds()))
                    {
                        Tracer.TraceWarning("Timed out waiting for browser control to finish loading");
                        if (BrowserControl is {} bwsr)
                        {
                            // Unsubscribing keeps a late not-busy report from reaching an event
                            // that the finally disposes.
                            bwsr.BusyChanged -= OnBrowserBusyChanged;
                        }
                        _browserLoadedTcs.SetResult(default!);
                        return;
                    }
                    // The factory gets the same receiver that was wired into the browser
                    // configuration.
                    _browserLoadedTcs.SetResult(_webRegistrationServiceFactory(browser, webMessageReceiver));
                }
                catch (Exception e)
                {
                    Tracer.TraceWarning($"Failed to initialize browser control: {e}");
                    // TrySetResult keeps the catch from throwing if the task was already resolved.
                    _browserLoadedTcs.TrySetResult(default!);
                }
                finally
                {
                    // Runs on every path, so the wait handle is released whether the wait
                    // succeeded, timed out or failed.
                    browserNotBusyEvent.Dispose();
                    browserNotBusyEvent = null;
                }
            });
    }

    private void RegisterUser(Services.UserData userData)
    {
        // FinishStuff gets the submission result; registration is finished before the window
        // closes.
        SubmitRegistrationForm(userData).ContinueOnUi(FinishStuff);
        return;

        void FinishStuff(WebRegistrationResult result)
        {
            _registrationService.FinishRegistration(result);
            CloseWindow();
        }
    }
    
    private void StartRegistrationAsync()
        => Task.Run(()=>
        {
            // Runs on a pool thread; a null result ends the flow before the browser task is
            // consulted.
            _registrationService.StartRegistration(out var serviceUserData);
            if (serviceUserData == null)
            {
                Tracer.TraceMethodWarning("Failed to get user data");
                CloseWindow();
                return;
            }

            CheckBitrixFormLoadedAsync().ContinueWith(task =>
            {
                // A faulted or cancelled check counts as not loaded.
                var formLoaded = task.IsCompletedSuccessfully && task.Result;

                if (formLoaded)
                    RegisterUser(serviceUserData);
                else
                {
                    Tracer.TraceWarning("Failed to load Bitrix form.");
                    CloseWindow();
                }
            });
        });

    private Task<WebRegistrationResult> SubmitRegistrationForm(Services.UserData userData)
        => _browserLoadedTcs.Task
            .ContinueWith(task
                => task.Result?.RegisterUserAsync(userData.ToRegistrationData(_isRuLoc) with
                {
                    IsHomeEdition = _kartEdition == ProductEdition.Home
                }) ?? Task.FromResult(WebRegistrationResult.FormNotFound)).Unwrap();
}
