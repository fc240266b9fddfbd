/*
 * Runs the background registration window by starting two flows from the constructor and joining
 * them through one task completion source. The first flow builds a browser control on the UI
 * thread, then waits off the UI thread until the browser stops being busy or a timeout passes, and
 * resolves the source with a web registration service or with null. The second flow asks the
 * registration service for user data on the thread pool. If data exists and the form check reports
 * true, the data is submitted through the browser and the result goes back to the registration
 * service. Missing data, a failed form check and a finished submission all end in CloseWindow.
 */
using System.Windows.Threading;
using NorveVia.Kart.UI.Extensions;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.Kart.UI.Services.ProductEdition;
using NorveVia.Kart.UI.Tracing;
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
  /// Resolved only by InitBrowserAsync's continuation. A null result makes the form check report
  /// false and the submission return FormNotFound.
  /// </summary>
  private readonly TaskCompletionSource<IWebRegistrationService?> _browserLoadedTcs;
  private readonly bool _isRuLoc;
  private readonly ProductEdition? _kartEdition;
  private readonly IRegistrationService _registrationService;
  private readonly IRegistrationPagePath _registrationPagePath;
  private readonly Func<BrowserControl, IWebMessageReceiver, IWebRegistrationService> _webRegistrationServiceFactory;
  private readonly IBrowserLoadTimeoutProvider _browserLoadTimeoutProvider;
  private BrowserControl? _browserControl;
  private bool _closeFlag;

  public RegistrationBackgroundViewModel(IRegistrationPagePath registrationPagePath, IRegistrationService registrationService, IWebMessageReceiver webMessageReceiver, IBrowserLoadTimeoutProvider browserLoadTimeoutProvider, IProductEdition productEdition, Func<BrowserControl, IWebMessageReceiver, IWebRegistrationService> webRegistrationServiceFactory) : base(TraceComponents.Registration)
  {
    _registrationPagePath = Guard.EnsureArgumentIsNotNull(registrationPagePath);
    _registrationService = Guard.EnsureArgumentIsNotNull(registrationService);
    _webRegistrationServiceFactory = Guard.EnsureArgumentIsNotNull(webRegistrationServiceFactory);
    _kartEdition = Guard.EnsureArgumentIsNotNull(productEdition).ProductEdition;
    _browserLoadTimeoutProvider = Guard.EnsureArgumentIsNotNull(browserLoadTimeoutProvider);
    // Region wins when it is set, and language is used only when region is null or empty. For
    // example, an empty region with a Russian language still gives true.
    _isRuLoc = LocalizationPropertiesManager.LocalizationInfo.Region.IsNotNullOrEmpty()
      ? LocalizationPropertiesManager.LocalizationInfo.Region.IsRuRegion()
      : LocalizationPropertiesManager.LocalizationInfo.Language.IsRuRegion();
    // Created before either flow starts, because both flows read its task.
    _browserLoadedTcs = new();
    InitBrowserAsync(Guard.EnsureArgumentIsNotNull(webMessageReceiver));
    StartRegistrationAsync();
  }

  public BrowserControl? BrowserControl { get => _browserControl; private set => SetProperty(ref _browserControl, value); }

  public bool CloseFlag { get => _closeFlag; set => SetProperty(ref _closeFlag, value); }

  /// <summary>
  /// Waits for the browser outcome, then asks the web service whether the form is loaded. A null
  /// service short-circuits to false without touching the page.
  /// </summary>
  private Task<bool> CheckBitrixFormLoadedAsync() => _browserLoadedTcs.Task.ContinueWith(task => task.Result?.IsRegistrationFormLoadedAsync(_isRuLoc, _kartEdition) ?? Task.FromResult(false)).Unwrap();

  private void CloseWindow()
  {
    Tracer.TraceMethodInfo("Closing registration window", nameof(CloseWindow));
    // This can be called from thread-pool continuations, so the bound properties and the control
    // are changed on the UI thread. The timeout provider is disposed at once, without waiting for
    // that UI work.
    InUiAsync(() =>
    {
      CloseFlag = true;
      BrowserControl?.Dispose();
      BrowserControl = null;
    });
    (_browserLoadTimeoutProvider as IDisposable)?.Dispose();
  }

  private Task InitBrowserAsync(IWebMessageReceiver webMessageReceiver)
  {
    // Signalled by OnBrowserBusyChanged on the first not-busy report, and waited on by the
    // continuation below.
    var browserNotBusyEvent = new AutoResetEvent(false);
    var browserConfig = new EdgeBrowserConfiguration
    {
      WebMessageReciever = webMessageReceiver.OnWebMessageReceived
    };

    return Executers.InUiAsync(() =>
    {
      var initUrl = _registrationPagePath.GetPath();
      // Checking CloseFlag keeps a browser from being created after an early failure has already
      // closed the window.
      if (initUrl.IsNullOrEmpty() || CloseFlag)
      {
        return null;
      }

      var browserControl = new BrowserControl(browserConfig)
      {
        ContentProvider = new ContentProvider(initUrl)
      };
      BrowserControl = browserControl;
      // Subscribed after the property is set, because the handler reads the control back through
      // BrowserControl.
      BrowserControl.BusyChanged += OnBrowserBusyChanged;

      return BrowserControl;
    }, DispatcherPriority.Background).ContinueWith(initBrowserTask =>
    {
      // The assert flags the failure, and the branch below still handles it so the completion
      // source is never left unresolved on this path.
      Guard.Assert(initBrowserTask.IsCompletedSuccessfully, "Failed to create BrowserControl");

      try
      {
        if (!initBrowserTask.IsCompletedSuccessfully)
        {
          Tracer.TraceWarning("Failed to create browser control");
          _browserLoadedTcs.SetResult(null);
          return;
        }

        var browserControl = initBrowserTask.Result;
        // Null means GetPath gave no URL or the window already closed. The form check then reports
        // false and the window closes.
        if (browserControl == null)
        {
          Tracer.TraceWarning("Failed to create browser control");
          _browserLoadedTcs.SetResult(null);
          return;
        }

        Tracer.TraceInformation("Started waiting for browser control to finish loading");
        // Blocks the continuation's thread, not the UI thread, for at most the provider's timeout.
        if (!browserNotBusyEvent.WaitOne(_browserLoadTimeoutProvider.GetTimeoutInMilliseconds()))
        {
          Tracer.TraceWarning("Timed out waiting for browser control to finish loading");
          if (BrowserControl != null)
          {
            // We don't need to wait for document to be completely loaded in timeout scenario
            BrowserControl.BusyChanged -= OnBrowserBusyChanged;
          }
          _browserLoadedTcs.SetResult(null);
          return;
        }

        _browserLoadedTcs.SetResult(_webRegistrationServiceFactory(browserControl, webMessageReceiver));
      }
      finally
      {
        browserNotBusyEvent.Dispose();
        // Nulling the captured event makes a later busy change skip Set. The catch covers a
        // handler that read the event just before this dispose.
        browserNotBusyEvent = null;
      }
    });

    void OnBrowserBusyChanged(bool isBusy)
    {
      if (!isBusy)
      {
        Tracer.TraceInformation("Browser control got free");
        //At this point we know Microsoft Edge WebView2 doesn't have pending navigations and we can submit the web form data for registration.
        var browserControl = BrowserControl;
        if (browserControl == null)
        {
          return;
        }
        // Unsubscribing here means only the first transition to not busy signals the wait.
        browserControl.BusyChanged -= OnBrowserBusyChanged;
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

  private void RegisterUser(UserData userData)
  {
    // The continuation runs on the UI thread, and with continueExecutionOnException set it runs
    // after a faulted submission too.
    SubmitRegistrationForm(userData)
      .ContinueOnUi(result =>
        {
          _registrationService.FinishRegistration(result);
          CloseWindow();
        }, DispatcherPriority.Normal, continueExecutionOnException: true);
  }

  private void StartRegistrationAsync()
  {
    // StartRegistration is synchronous and returns its data through an out parameter, so it runs
    // on the thread pool to keep the constructor from blocking.
    Task.Run(() =>
    {
      _registrationService.StartRegistration(out var serviceUserData);
      if (serviceUserData == null)
      {
        Tracer.TraceMethodWarning("Failed to get user data", nameof(StartRegistrationAsync));
        CloseWindow();
        return;
      }

      CheckBitrixFormLoadedAsync().ContinueWith(task =>
      {
        // A faulted or cancelled check counts the same as a form that is not loaded.
        var bitrixLoaded = task.IsCompletedSuccessfully && task.Result;
        if (bitrixLoaded)
        {
          RegisterUser(serviceUserData);
        }
        else
        {
          Tracer.TraceWarning("Failed to load Bitrix form.");
          CloseWindow();
        }
      });
    });
  }

  private Task<WebRegistrationResult> SubmitRegistrationForm(UserData userData)
  {
    // The non-destructive with copy overrides only IsHomeEdition, which is false when the edition
    // is null or not Home.
    return _browserLoadedTcs.Task.ContinueWith(task =>
        task.Result?.RegisterUserAsync(userData.ToRegistrationData(_isRuLoc) with
        {
          IsHomeEdition = _kartEdition == ProductEdition.Home,
        }) ??
        Task.FromResult(WebRegistrationResult.FormNotFound))
      .Unwrap();
  }
}
