namespace NorveVia.UI.Core.Browser;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;

using NorveVia.UI.Common;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Scripts;
using NorveVia.UI.Core.Browser.Services;
using NorveVia.UI.Core.Browser.Services.Scheme;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Visuals.Services;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Accessibility.TextScale;
using NorveVia.UI.Framework.UiKit.Windows;

using Microsoft.Web.WebView2.Core;

using RoutedEventArgs = System.Windows.RoutedEventArgs;
using UriPartial = System.UriPartial;
using Window = System.Windows.Window;

/// <summary>
/// EdgeBrowserControlImpl common code
/// </summary>
public abstract partial class EdgeBrowserControlCommon : EdgeBrowserControl
{
    /// <summary>
    /// Resize parameters
    /// </summary>
    protected sealed class BrowserResizeParameters
    {
        private bool _canResize;

        /// <summary>
        /// Default parameters allow both dimensions; the base ShouldResize uses them.
        /// </summary>
        public BrowserResizeParameters()
        {
            this._canResize = true;
            this.ShouldResizeWidth = true;
            this.ShouldResizeHeight = true;
        }

        /// <summary>
        /// Built from CSS size values and units read by script.
        /// </summary>
        public BrowserResizeParameters(string widthValue, string widthUnit, string heightValue, string heightUnit, ComponentTracer tracer)
        {
            // Any of the four values equal to ScriptNullResultStr disables resizing entirely.
            this._canResize = new[] { widthValue, widthUnit, heightValue, heightUnit }.All(scriptResultValue => scriptResultValue != ScriptNullResultStr);
            // A dimension resizes only when its unit contains "px" and its value parses as a
            // number. For example, ("600", "px") resizes, while ("600", "%") or ("auto", "px")
            // does not.
            this.ShouldResizeWidth = IsResizableUnit(widthUnit) && IsValidSizeValue(widthValue);
            this.ShouldResizeHeight = IsResizableUnit(heightUnit) && IsValidSizeValue(heightValue);
            tracer.TraceInformation($"Created {nameof(BrowserResizeParameters)}: [Width:({widthValue},{widthUnit}); Height:({heightValue},{heightUnit})]. CanResize={this._canResize}, ShouldResizeWidth={this.ShouldResizeWidth}, ShouldResizeHeight={this.ShouldResizeHeight}");
        }

        /// <summary>
        /// Should resize width or not
        /// </summary>
        public bool ShouldResizeWidth { get; }

        /// <summary>
        /// Should resize height or nobt
        /// </summary>
        public bool ShouldResizeHeight { get; }

        /// <summary>
        /// Should resize control or not
        /// </summary>
        public bool ShouldResize => this._canResize && (this.ShouldResizeWidth || this.ShouldResizeHeight);

        private bool IsResizableUnit(string sizeUnit)
        {
            // Case-insensitive substring match, so "PX" also counts.
            return sizeUnit.Contains("px", StringComparison.InvariantCultureIgnoreCase);
        }

        private bool IsValidSizeValue(string sizeValue)
        {
            return sizeValue != ScriptNullResultStr && double.TryParse(sizeValue, out _);
        }
    }

    /// <summary>
    /// NotReady becomes Initializing in OnLoad and Ready in SetReady; nothing moves it back.
    /// </summary>
    private enum State
    {
        NotReady,
        Initializing,
        Ready
    }

    /// <summary>
    /// Initialization Task Completion Source
    /// </summary>
    protected TaskCompletionSource<bool> _initializationTcs;
    
    /// <summary>
    /// Browser information provider.
    /// </summary>
    protected readonly Lazy<IWebViewBrowserInformationProvider> _browserInformationProvider;

    /// <summary>
    /// Disposing flag
    /// </summary>
    protected volatile int _isDisposing;

    /// <summary>
    /// Navigation lists.
    /// Navigation ID (counter for all navigations, only increasing) to target URI.
    /// </summary>
    private Dictionary<ulong,string> _activeNavigations;

    private object _navigationsQueueLocker;
    private Queue<Uri> _navigationsQueue;

    private DispositionContext _dispositionContext;
    private WindowScreenMonitoringService _dpiMonitorService;
    /// <summary>
    /// Volatile because continuations and handlers read it.
    /// </summary>
    private volatile State _state;
    /// <summary>
    /// Keeps command handler events from being attached twice.
    /// </summary>
    private bool _isRegistered;
    private bool _hasRunningExternalTask;
    private bool _isLoaded;
    /// <summary>
    /// While set, GetCoreWebView2OptionalSafe returns None, so scripts, navigations and resizing
    /// all become no-ops.
    /// </summary>
    private bool _isCrashed;
    private bool _isNavigationAllowed;
    /// <summary>
    /// True until SetReady, so refresh requests during startup are dropped.
    /// </summary>
    private bool _shouldIgnoreRefresh;
    /// <summary>
    /// Starts true so the control reports busy until its first navigation completes.
    /// </summary>
    private bool _isNavigatingToContent;

    /// <summary>
    /// Must equal the name used by the injected script that aliases window.external to the host
    /// object.
    /// </summary>
    private const string HostObjectName = "handler";
    /// <summary>
    /// Compared case-insensitively with the message posted by the injected mouseup script.
    /// </summary>
    private const string CustomClickEventTag = "customClickEvent";

    private static bool _isDllLoaderPathSet;

    private readonly Lazy<ITextScaleService> _scaleService;
    private readonly Lazy<IBrowserOptions> _browserOptions;
    private readonly Lazy<IUriSchemeVerifier> _uriSchemeVerifier;
    private readonly Lazy<IUiEventController> _uiEventController;
    private readonly Lazy<BrowserEvents> _browserEvents;

    /// <summary>
    /// Written from WebView2 resource events and read by the host through a returned reference. It
    /// is cleared on content change and on unload.
    /// </summary>
    private readonly ConcurrentDictionary<string, ResponseState> _currentPageContentWebResponses;

    protected string BrowserAdditionalExecuteArguments { get; }

    /// <summary>
    /// Every change recomputes IsBusy.
    /// </summary>
    private bool IsNavigatingToContent
    {
        set
        {
            this.TraceInformation($"IsNavigatingToContent changed to {value}");
            this._isNavigatingToContent = value;
            this.IsBusy = this.GetIsBusy();
        }
        get => this._isNavigatingToContent;
    }

    private bool HasRunningExternalTask
    {
        set
        {
            this.TraceInformation($"HasRunningExternalTask changed to {value}");
            this._hasRunningExternalTask = value;
            this.IsBusy = this.GetIsBusy();
        }
        get => this._hasRunningExternalTask;
    }

    /// <summary>
    /// Busy while content is loading or the host reports a running task.
    /// </summary>
    private bool GetIsBusy()
    {
        return this.IsNavigatingToContent || this.HasRunningExternalTask;
    }

    /// <summary>
    /// Initialize control
    /// </summary>
    /// <param name="parentWindow">Parent window</param>
    protected abstract void StartControlInitialization(Window parentWindow);

    /// <summary>
    /// Try get core web view2 optional.
    /// </summary>
    /// <returns></returns>
    protected abstract Option<CoreWebView2> GetCoreWebView2Optional();

    /// <summary>
    /// Main thread only!
    /// </summary>
    protected abstract CoreWebView2EnvironmentOptions GetEnvironmentOptions();

    /// <summary>
    /// Main thread only!
    /// </summary>
    protected abstract Task EnsureCoreWebView2CreatedAsync(CoreWebView2Environment environment, FrameworkElement webView2Fe);

    /// <summary>
    /// Main thread only!
    /// </summary>
    protected abstract CoreWebView2Controller GetCoreWebView2Controller();

    /// <summary>
    /// Main thread only!
    /// </summary>
    protected abstract void SetRasterizationScale(CoreWebView2Controller controller, double dpiScale, double textScale);

    /// <inheritdoc/>
    public EdgeBrowserControlCommon()
        : this(null)
    {
    }

    protected EdgeBrowserControlCommon(EdgeBrowserConfiguration? configuration)
        : base(configuration)
    {
        // space separator ascii code `32`
        string spaceSeparator = " ";
        // The joined result is "--ssl-version-min=tls1.2 --allow-file-access-from-files
        // --disable-features=msSmartScreenProtection".
        const string SSLVersionMin = "--ssl-version-min=tls1.2";
        const string AllowFileAccessFromFiles = "--allow-file-access-from-files";
        const string DisableSmartScreenProtection = "--disable-features=msSmartScreenProtection";

        this.BrowserAdditionalExecuteArguments = string.Join(spaceSeparator, [SSLVersionMin, AllowFileAccessFromFiles, DisableSmartScreenProtection]);

        // Completed once EnsureCoreWebView2CreatedAsync finishes. Navigations, inline content and
        // host object registration all wait on it.
        this._initializationTcs = new();
        this._browserInformationProvider = new(ServiceLocator.GetService<IWebViewBrowserInformationProvider>);

        this._isDisposing = 0;

        this._activeNavigations = new();

        this._navigationsQueueLocker = new();
        this._navigationsQueue = new();

        this._state = State.NotReady;
        this._isNavigationAllowed = true;
        this._shouldIgnoreRefresh = true;
        this._isNavigatingToContent = true;

        // Services are resolved on first use, not during construction.
        this._scaleService = new(ServiceLocator.GetService<ITextScaleService>);
        this._browserOptions = new(ServiceLocator.GetService<IBrowserOptions>);
        this._uriSchemeVerifier = new(ServiceLocator.GetService<IUriSchemeVerifier>);
        this._uiEventController = new(ServiceLocator.GetService<IUiEventController>);
        this._browserEvents = new(ServiceLocator.GetService<BrowserEvents>);

        this._currentPageContentWebResponses = new();

        // Must run before any WebView2 environment is created.
        this.SetLoaderDllFolderPath();

        this.Loaded += this.OnLoad;
        this.Unloaded += this.OnExit;
    }

    // this flag is used only for temporary fix while there is no proper
    // solution to set custom DLL load path for nettest
    private void SetLoaderDllFolderPath()
    {
        // The flag is static, so only the first instance in the process sets the loader folder:
        // the folder of the WebView2 assembly.
        if (_isDllLoaderPathSet)
        {
            return;
        }

        _isDllLoaderPathSet = true;
        CoreWebView2Environment.SetLoaderDllFolderPath(Path.GetDirectoryName(typeof(CoreWebView2Environment).Assembly.Location));
    }

    /// <summary>
    /// Without a context, the control is never disposed through one. A changed context replaces the
    /// old subscription.
    /// </summary>
    private void SubscribeToDispositionContext()
    {
        DispositionContext? context = DispositionContext.Get(this);
        if (context is null)
        {
            this.TraceWarning($"{nameof(FrameworkElementDispositionContext)} is not set. It might causes memory leak.");
            return;
        }

        if (ReferenceEquals(this._dispositionContext, context))
        {
            this.TraceInformation($"{nameof(FrameworkElementDispositionContext)} not changed, skipping subscription on dispose event.");
            return;
        }

        if (this._dispositionContext is not null)
        {
            this.TraceInformation($"{nameof(FrameworkElementDispositionContext)} was changed.");

            this._dispositionContext.Disposed -= this.OnContextDisposed;
            this._dispositionContext = null;
        }

        context.Disposed += this.OnContextDisposed;
        this._dispositionContext = context;
    }

    /// <summary>
    /// Detaches before Dispose so the handler cannot run twice for the same context.
    /// </summary>
    private void OnContextDisposed(object? sender, EventArgs e)
    {
        this.TraceInformation($"{nameof(this.OnContextDisposed)} called.");
        if (this._dispositionContext is not null)
        {
            this._dispositionContext.Disposed -= this.OnContextDisposed;
            this._dispositionContext = null;
        }

        this.Dispose();
    }

    /// <summary>
    /// Unsubscribes first so the handler is attached at most once; it is called from both OnLoad
    /// and initialization completion. The service found for the first window is kept.
    /// </summary>
    private void SubscribeToWindowDpiMonitoringServiceIfPossible()
    {
        this.UnsubscribeFromWindowDpiMonitoringServiceIfPossible();
        var window = Window.GetWindow(this);
        if (this._dpiMonitorService is null && window is not null)
        {
            this._dpiMonitorService = WindowScreenMonitoringService.GetInstance(window);
        }

        if (this._dpiMonitorService is not null)
        {
            this._dpiMonitorService.WindowDpiChanged += this.OnWindowDpiChanged;
        }
    }

    private void UnsubscribeFromWindowDpiMonitoringServiceIfPossible()
    {
        if (this._dpiMonitorService is not null)
        {
            this._dpiMonitorService.WindowDpiChanged -= this.OnWindowDpiChanged;
        }
    }

    private void OnWindowDpiChanged(WindowScreenMonitoringService sender, DpiChangedEventArguments args)
    {
        this.UpdateScale();
    }

    private void TextScaleFactorChanged(ITextScaleService sender, TextScaleChangedEventArgs e)
    {
        this.UpdateScale();
    }

    private void UpdateScale()
    {
        // While updating rasterization scale is in progress, any changes to related ui eements sizes can cause application crash.
        // For example, button height binding to column height, which is height of html content, will change button styles
        // before windows is finished resizing and buttons will overlap each other and columns.
        Executers.InUiAsync(() =>
        {
            this.GetCoreWebView2Optional().Do(_ =>
            {
                var dpiScaleFactor = this.GetDpiScaleFactor();
                var textScaleFactor = this.GetTextScaleFactor();
                var controller = this.GetCoreWebView2Controller();
                this.TraceInformation($"Update scale: DPI scale={dpiScaleFactor}, Text scale={textScaleFactor}");
                this.SetRasterizationScale(controller, dpiScaleFactor, textScaleFactor);
                this.TraceDebug($"Update scale: Resulting RasterizationScale={controller.RasterizationScale}");
            });
        });
    }

    /// <summary>
    /// Only the X axis is used. For example, a window DPI 1.5 times DefaultDpi.X gives a factor of
    /// 1.5.
    /// </summary>
    private double GetDpiScaleFactor()
    {
        // Falls back to system DPI when no window service is available yet.
        var dpi = this._dpiMonitorService?.WindowDpi ?? WindowScreenMonitoringService.SystemDpi;
        return dpi.X / WindowScreenMonitoringService.DefaultDpi.X;
    }

    private double GetTextScaleFactor()
    {
        return this._scaleService.Value.ScaleFactor;
    }

    /// <summary>
    /// Failures are traced and suppressed, so initialization continues with WebView2's own scale
    /// detection.
    /// </summary>
    private void UnsetShouldDetectMonitorScaleChanges()
    {
        try
        {
            this.GetCoreWebView2Controller().ShouldDetectMonitorScaleChanges = false;
        }
        catch (Exception ex)
        {
            ex.TraceExceptionSuppressed(null);
        }
    }

    /// <summary>
    /// <see cref="EdgeBrowserControlBase.RaiseCustomClickEvent"/>
    /// </summary>
    public override void RaiseCustomClickEvent()
    {
        this.OnCustomClickEvent();
    }

    /// <summary>
    /// Invokes script function in the browser control.
    /// </summary>
    /// <param name="functionName">Function name</param>
    public override bool InvokeScriptFunction(string functionName, Action<string>? callback = null, bool canTraceFunctionName = true)
    {
        // Uses WPF's IsLoaded. Returning true means only that the script was started; the callback
        // receives ScriptNullResultStr on failure.
        if (this.IsLoaded)
        {
            // The callback runs in a plain continuation, not necessarily on the UI thread.
            this.ExecuteScriptWithLogAndFailureCheckAsync(functionName, canTraceFunctionName).ContinueWith(t => callback?.Invoke(t.Result));
            return true;
        }

        this.TraceInformation("Script function not executed: control is unloaded");
        return false;
    }

    /// <summary>
    /// Invokes script in the browser control
    /// </summary>
    /// <param name="script">Script</param>
    public override bool InvokeScript(string script, Action<string>? callback = null)
        => this.InvokeScriptFunction($"eval({script})", callback);

    /// <summary>
    /// <see cref="EdgeBrowserControlBase.GetCurrentHtmlAsync"/>
    /// </summary>
    public override Task<Option<string>> GetCurrentHtmlAsync()
    {
        // Returns None without running any script when the core is unavailable.
        Option<CoreWebView2> coreWebView2Optional = this.GetCoreWebView2OptionalSafe();
        if (!coreWebView2Optional.HasValue)
        {
            this.TraceError("Can't get current html, corewebview2 is unavailable");
            return Task.FromResult(Option<string>.None);
        }

        return this.ExecuteScriptAsync("document.documentElement.outerHTML")
            .ContinueWith(getHtmlTask =>
            {
                if (getHtmlTask.IsFaulted || getHtmlTask.Result == EdgeBrowserControlBase.ScriptNullResultStr)
                {
                    this.TraceError("Can't get current html from webview2, corewebview2 is unavailable");
                    return Option<string>.None;
                }

                // ExecuteScriptAsync returns its result JSON-encoded, so the HTML string is
                // decoded before use.
                var decodedHtmlRawStr = this.DecodeRawHtml(getHtmlTask.Result);
                this.TraceDebug($"Get current HTML:\n{decodedHtmlRawStr}");
                return Option.FromReference(decodedHtmlRawStr);
            });
    }

    /// <summary>
    /// <see cref="ResponseState" />
    /// </summary>
    /// <returns>Error HTTP statuses.</returns>
    public override IDictionary<string, ResponseState> GetErrorHttpStatusesForRequestedResource() => this._currentPageContentWebResponses;

    #region CoreWebView2 init

    /// <summary>
    /// Completes component initialization if some behavior need to override default one.
    /// To fully Complete need to call <see cref="EdgeBrowserControlCommon.InitializeWebView"/> method.
    /// </summary>
    /// <param name="coreWebView2"></param>
    /// <param name="eventArgs"></param>
    protected virtual void CompleteWebView2Initialization(CoreWebView2 coreWebView2, CoreWebView2InitializationCompletedEventArgs eventArgs)
    {
        this.TraceInformation($"OnCoreWebView2InitializationCompleted, is initialization succeeded = {eventArgs.IsSuccess}");

        if (eventArgs.IsSuccess)
        {
            // WebView2's own monitor scale detection is turned off first, so only
            // SetRasterizationScale decides the scale. The scale is then applied once right away.
            this.UnsetShouldDetectMonitorScaleChanges();
            this.SubscribeToWindowDpiMonitoringServiceIfPossible();
            this.UpdateScale();

            // Enable web messaging to allow send notifications to the host app about some events.
            // Do not disable this flag because WebView2 rely on it the internal way even if we didn't use it.
            // Without this flag an exception raised in the js code may be suppressed silently initing other
            // exception, both them also can go silently.
            coreWebView2.Settings.IsWebMessageEnabled = true;
            // With the built-in error page off, failed navigations show the product pages chosen
            // in HandleNavigation.
            coreWebView2.Settings.IsBuiltInErrorPageEnabled = false;
            coreWebView2.Settings.IsZoomControlEnabled = false;
            coreWebView2.Settings.IsGeneralAutofillEnabled = false;
            coreWebView2.Settings.IsPasswordAutosaveEnabled = false;
            coreWebView2.Settings.IsStatusBarEnabled = false;
            coreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            coreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            coreWebView2.Settings.AreDevToolsEnabled = false;

            // The "*" filter over all contexts routes every request, including subresources,
            // through OnWebResourceRequested for the scheme check.
            coreWebView2.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All);
            coreWebView2.WebResourceRequested += this.OnWebResourceRequested;
            coreWebView2.WebResourceResponseReceived += this.OnWebResourceResponseReceived;

            coreWebView2.NewWindowRequested += this.OnNewWindowRequested;
            coreWebView2.ProcessFailed += this.OnProcessFailed;
            coreWebView2.PermissionRequested += this.OnPermissionRequested;
            coreWebView2.WebMessageReceived += this.OnWebMessageReceived;
            coreWebView2.DOMContentLoaded += this.OnDOMContentLoaded;
            coreWebView2.ContentLoading += this.OnContentLoading;
            coreWebView2.ServerCertificateErrorDetected += this.OnServerCertificateErrorDetected;
            
            this.Subscribe(this._browserOptions.Value);
            this.DevToolsProtocolEvents(coreWebView2);
            // Kept in sync afterwards by ScriptErrorsSuppressChanged.
            coreWebView2.Settings.AreDefaultScriptDialogsEnabled = !this._browserOptions.Value.SuppressScriptErrors;
            coreWebView2.ScriptDialogOpening += this.OnScriptDialogOpening;

            // Do not execute this script using ExecuteScript*.
            // Some cdn sites can make nasty stuff on the page load because they havenot global and not defined variable.
            // Use this method instead which registers the script to be invoked every time before any of the document's scripts are started.
            // It will not throw issues like `Cannot read properties of undefined`.

            this.AddDefaultScriptsToExecuteOnDocumentCreatedAsync(coreWebView2).ContinueOnUi(() =>
            {
                this.BrowserOptions?.CustomScriptsExecuter.Do(csm => csm.EnableCustomScriptsExecution(this));
                this.SetReady();
            });
        }
        // If the exception is critical throw it to the app, otherwise just log error
        else
        {
            // For a non-critical failure, SetReady is never called and the control stays in the
            // Initializing state.
            if (eventArgs.InitializationException.IsCritical())
            {
                throw eventArgs.InitializationException;
            }

            this.TraceError($"{nameof(CoreWebView2)} initialization failed, exception=[{eventArgs.InitializationException}]");
        }
    }

    private void OnScriptDialogOpening(object? sender, CoreWebView2ScriptDialogOpeningEventArgs e)
    {
        this.TraceWarning($"On script dialog opening: Kind={e.Kind}, Requester URI={e.Uri}, Message={e.Message}, DefaultText={e.DefaultText}, ResultText={e.ResultText}");
    }

    /// <summary>
    /// Handles navigation (success or error event, but not navigation starting)
    /// </summary>
    /// 
    /// <seealso href="https://learn.microsoft.com/en-us/microsoft-edge/webview2/concepts/handle-failed-navigations?tabs=dotnetcsharp">
    ///     Handle failed web navigations
    /// </seealso>
    protected virtual void HandleNavigation(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        // Remove navigation first, because HandleNavigation triggers OnContentLoaded callback,
        // which might check number of active navigations
        this.RemoveActiveNavigation(e.NavigationId);

        if (e.IsSuccess)
        {
            Option<CoreWebView2> coreWebView2 = this.GetCoreWebView2OptionalSafe();
            if (!coreWebView2.HasValue)
            {
                this.TraceError($"#{e.NavigationId} Can't handle navigation, corewebview2 is unavailable");
                return;
            }

            this.TraceInformation($"#{e.NavigationId} Handle navigation success, Source={coreWebView2.Value.Source}, HttpStatusCode={e.HttpStatusCode}, WebErrorStatus={e.WebErrorStatus}, Active navigations={this.ActiveNavigations}");

            this.CompleteSuccessfulNavigationAsync();
        }
        else
        {
            CoreWebView2WebErrorStatus webErrorStatus = e.WebErrorStatus;
            WebConnection navigationStatus = MapToWebConnectionStatusCodes(webErrorStatus);

            this.TraceInformation($"#{e.NavigationId} Navigation error: HttpStatusCode={e.HttpStatusCode}, WebView2Error={webErrorStatus}, ProductError={navigationStatus}, Active navigations={this.ActiveNavigations}");
            if ((navigationStatus == WebConnection.ERR_Unknown)
                && webErrorStatus == CoreWebView2WebErrorStatus.OperationCanceled)
            {
                // There is nothing informative to show for user. Navigation operation is canceled by request.
                this.TraceInformation($"#{e.NavigationId} Navigation canceled, no error to show");
            }
            else if (webErrorStatus == CoreWebView2WebErrorStatus.ConnectionAborted
                    && (e.HttpStatusCode == 0 || e.HttpStatusCode == 200))
            {
                // Calls to stop or reload will get legacy backwards compatible behavior
                // where the navigation is aborted as before.
                this.TraceInformation($"#{e.NavigationId} Navigation aborted, no error to show");
            }
            else if (!this._isLoaded)
            {
                this.TraceInformation($"#{e.NavigationId} Control is unloaded, no error to show");
            }
            else if (this.BrowserOptions is null)
            {
                this.ShowInternalErrorPage(navigationStatus);
            }
            // page error handling logic
            else
            {
                // The callback always receives ERR_ConnectionFailed, whatever status was mapped.
                // The mapped status is used only for the internal error page.
                this.BrowserOptions.PageLoadedCallback
                    .Do(cb =>
                    {
                        // Busy state is recomputed before the callback runs, so the host sees
                        // whether other navigations are still active.
                        this.IsNavigatingToContent = this.AnyNavigationInProgress();
                        cb.PageLoadFailed(WebConnection.ERR_ConnectionFailed);
                    })
                    .Otherwise(() =>
                    {
                        this.ShowInternalErrorPage(navigationStatus);
                    });
            }
        }
    }

    #endregion // CoreWebView2 init

    #region UserControl methods implementation

    /// <summary>
    /// Old options are unregistered before the new ones are registered; otherwise the _isRegistered
    /// flag would skip the new registration.
    /// </summary>
    protected override void OnOptionsChanged(BrowserControlOptions? oldValue, BrowserControlOptions? newValue)
    {
        if (oldValue is not null)
        {
            this.UnregisterServices(oldValue);
        }

        if (newValue is not null)
        {
            this.RegisterServices(newValue);
        }
    }

    /// <summary>
    /// Starts new content: clears the recorded responses and allows navigation again. It then
    /// either queues StartUri or loads the inline HTML after initialization.
    /// </summary>
    protected override void OnContentChanged()
    {
        this.ClearCurrentPageContentWebResponses();

        if (this.ContentProvider is null)
        {
            this.TraceInformation("There is no content.");
            return;
        }

        this._isNavigationAllowed = true;
        this.IsNavigatingToContent = true;

        Uri? startUri = this.ContentProvider.StartUri;
        if (startUri is not null)
        {
            // A disallowed scheme never starts navigating and shows the not-secure page instead.
            if (!this._uriSchemeVerifier.Value.IsSchemeAllowed(startUri.Scheme))
            {
                // We should not use our domains via insecure connections
                this.TraceWarning($"Cannot start navigation to {startUri}, connection unsecured");
                this.ShowInternalErrorPage(WebConnection.ERR_UnsafePort);
                return;
            }

            this.QueueNavigation(startUri);
        }
        else
        {
            // StartUri is absent therefore Content should be provided
            Guard.Assert(this.ContentProvider.Content.HasValue, "StartUrl and Content could not be null both");

            this._initializationTcs.Task.ContinueOnUi(_ =>
            {
                this.TraceInformation("Loading stream...");
                this.ContentProvider.AssignAsyncHtmlQueryProvider(this.GetCurrentHtmlContentQueryAsync);

                this.ContentProvider.Content
                    .Do(content => this.GetCoreWebView2OptionalSafe()
                                       .Do(cwb2 => cwb2.NavigateToString(content)));
            });
        }
    }
    #endregion

    #region UserControl event handlers

    /// <summary>
    /// Resize control
    /// </summary>
    protected override void ResizeControl()
    {
        // Manual mode sets both dimensions from DefaultClientSize. The SizeToContent modes skip
        // any dimension that is data-bound.
        switch (this.ResizeMode)
        {
            case SizeToContent.Manual:
                this.Width = this.DefaultClientSize.Width;
                this.Height = this.DefaultClientSize.Height;

                break;
            case SizeToContent.Height:
                this.Width = this.DefaultClientSize.Width;
                this.SetHeightIfCanBeResized(this.DefaultClientSize.Height);
                break;
            case SizeToContent.Width:
                this.SetWidthIfCanBeResized(this.DefaultClientSize.Width);
                this.Height = this.DefaultClientSize.Height;
                break;
            case SizeToContent.WidthAndHeight:
                this.SetWidthIfCanBeResized(this.DefaultClientSize.Width);
                this.SetHeightIfCanBeResized(this.DefaultClientSize.Height);
                break;
        }

        this.TraceInformation($"{nameof(EdgeBrowserControl)} {nameof(this.ResizeMode)}={this.ResizeMode}, DefaultClientSize={this.DefaultClientSize.Width}x{this.DefaultClientSize.Height}, Size={this.Width}x{this.Height}");
    }
    /// <summary>
    /// A data-bound size is left alone, because assigning a local value would replace the binding.
    /// </summary>
    void SetWidthIfCanBeResized(double width)
    {
        if (BindingOperations.IsDataBound(this, WidthProperty))
        {
            this.TraceInformation($"{nameof(EdgeBrowserControl)} {nameof(this.ResizeControl)} Width skipped, width is data bounded");
            return;
        }
        this.Width = width;
    }
    void SetHeightIfCanBeResized(double height)
    {
        if (BindingOperations.IsDataBound(this, HeightProperty))
        {
            this.TraceInformation($"{nameof(EdgeBrowserControl)} {nameof(this.ResizeControl)} Height skipped, height is data bounded");
            return;
        }
        this.Height = height;
    }
    #endregion

    /// <summary>
    /// Start WebView initialization
    /// </summary>
    /// <param name="webView2Fe">Framework element that hold web view 2 object</param>
    protected void InitializeWebView(FrameworkElement webView2Fe)
    {
        this.IsNavigatingToContent = true;

        // Need to configure a user data folder to create a CoreWebView2Environment file in a known writable location.
        // WebView2 requires that the folder passed in the CreateWithAdditionalBrowserArgumentsAsync method is 
        // writeable or the method will fail and returning fail HRESULT 0x80070005.
        // Cache the environment for reuse.
        //
        // The CreateCoreWebView2EnvironmentWithOptionsAsync method accepts USER_DATA_FOLDER, BROWSER_EXECUTABLE_FOLDER,
        // LANGUAGE, TARGET_COMPATIBLE_BROWSER_VERSION, and ADDITIONAL_BROWSER_ARGUMENTS using the CreateCoreWebView2EnvironmentWithOptions method.
        string? runtimePath = this._browserInformationProvider.Value.WebView2Path;
        string? userDataFolder = this._browserInformationProvider.Value.GetProfileFolder();
        this.TraceInformation($"Runtime path: {runtimePath}, user data folder: {userDataFolder}");
        
        // Fire and forget warmup task
        ServiceLocator.GetService<IBrowserInitializer>()
                      .StartWarmup()
                      .ContinueOnUi(() => StartInit(this._initializationTcs, runtimePath, userDataFolder, webView2Fe));

        // When environment creation fails, the initialization source is never completed, so
        // continuations waiting on it do not run.
        void StartInit(TaskCompletionSource<bool> initializationTcs, string? runtimePath, string? userDataFolder, FrameworkElement webView2Fe)
        {
            Task<CoreWebView2Environment> task = CoreWebView2Environment.CreateAsync(runtimePath, userDataFolder, this.GetEnvironmentOptions());
            task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    if (t.Exception.InnerException is WebView2RuntimeNotFoundException runtimeNotFound)
                    {
                        this.TraceError($"{nameof(WebView2RuntimeNotFoundException)}. Message: {runtimeNotFound.Message}");
                    }
                    else if (t.Exception.InnerException.IsCritical())
                    {
                        throw t.Exception.InnerException;
                    }
                    else
                    {
                        this.TraceError($"Unknown exception while creating WebView2 environment. Message: {t.Exception.Message}");
                    }
                }
                else
                {
                    // should be done on main thread
                    Executers.InUiAsync(() =>
                    {
                        this.TraceInformation("WebView2Environment created successfully");

                        // Try to init web view
                        return this.EnsureCoreWebView2CreatedAsync(t.Result, webView2Fe);
                    })
                    // Unwrap Task<Task> constructed by InUiAsync
                    .Unwrap()
                    .ContinueWith(t =>
                    {
                        this.TraceInformation($"Browser has been initialize {(t.IsCompletedSuccessfully ? "successfully" : "failed")}.");
                        if (t.IsCompletedSuccessfully)
                        {
                            // Completion releases every continuation queued on the initialization
                            // task: navigations, inline content, host object registration and
                            // error pages.
                            initializationTcs.SetResult(true);
                        }
                        else
                        {
                            if (t.IsFaulted)
                            {
                                this.TraceError($"Unknown exception while creating WebView2. Message: {t.Exception.Message}");
                            }
                            // A failed or cancelled core creation cancels the initialization task
                            // instead of faulting it.
                            initializationTcs.SetCanceled();
                        }
                    });
                }
            });
        }
    }

    /// <summary>
    /// Pre navigation handler
    /// </summary>
    protected void NavigationStarting(object? sender, CoreWebView2NavigationStartingEventArgs e)
    {
        this.AddActiveNavigation(e.NavigationId, e.Uri);

        this.TraceInformation($"#{e.NavigationId} Handle navigation starting, IsUserInitiated={e.IsUserInitiated}, IsRedirected={e.IsRedirected}, URI={e.Uri}, Active navigation={this.ActiveNavigations}");

        // After the first successful navigation, this flag follows AllowNavigation. It then also
        // cancels navigations the control starts itself, such as error pages, until
        // OnContentChanged sets it back to true.
        if (!this._isNavigationAllowed)
        {
            e.Cancel = true;
            this.RemoveActiveNavigation(e.NavigationId);
            this.TraceInformation($"#{e.NavigationId} Page navigation is not allowed internally, skip");
        }
        else if (!this._isLoaded)
        {
            e.Cancel = true;
            this.RemoveActiveNavigation(e.NavigationId);
            this.TraceWarning($"#{e.NavigationId} Control is unloaded, cancel navigation to {e.Uri}, Active navigation={this.ActiveNavigations}");
        }
        else
        {
            // Without options or a navigation callback, the navigation is left allowed.
            this.BrowserOptions?.PageNavigationCallback.Do(callback =>
            {
                if (Uri.TryCreate(e.Uri, UriKind.RelativeOrAbsolute, out var uri))
                {
                    // The callback decides through its out parameter; an unparsable URI is always
                    // cancelled.
                    callback.PageNavigationRequested(uri, out var allowPageNavigation);
                    this.TraceInformation($"#{e.NavigationId} Page navigation is canceled = {!allowPageNavigation}");
                    e.Cancel = !allowPageNavigation;
                }
                else
                {
                    this.TraceError($"#{e.NavigationId} Cannot parse URI on navigation starting event, cancel navigation. URI: {e.Uri}");
                    e.Cancel = true;
                }
            });
        }
    }

    /// <summary>
    /// Exit
    /// </summary>
    protected virtual void OnExit()
    {
        // no op
    }

    /// <summary>
    /// Processes custom click event on the web page
    /// </summary>
    protected virtual void OnCustomClickEvent()
    {
        this.TraceInformation("Send click statistics on document CustomClickEvent");
        this._uiEventController.Value.SendClickStatistic(this);
    }

    #region Private methods
    /// <summary>
    /// Order matters: _isLoaded is set before ResizeControl, and initialization starts only on the
    /// first successful load.
    /// </summary>
    private void OnLoad(object sender, RoutedEventArgs e)
    {
        this._isLoaded = true;
        // For SizeToContent.* ResizeControl won't update size anymore,
        // (a) because size is no longer bound to parent control & (b) because ResizeMode will not be changed.
        // Call ResizeControl once on load to initialize and fix sizes.
        // Must be called after setting _isLoaded
        this.ResizeControl();

        this.SubscribeToWindowDpiMonitoringServiceIfPossible();
        this._scaleService.Value.ScaleFactorChanged += this.TextScaleFactorChanged;

        // Later load and unload cycles reuse the existing core instead of initializing again.
        if (this._state == State.NotReady)
        {
            var parentWindow = Window.GetWindow(this);
            if (parentWindow is null)
            {
                // The state stays NotReady, so the next Loaded event tries again.
                this.TraceError($"Could not get parent window, leave browser in {State.NotReady} state");
                return;
            }
            this.SubscribeToDispositionContext();
            this._state = State.Initializing;
            this.StartControlInitialization(parentWindow);
        }

        // Services are registered again on every load, because unload unregisters them.
        this.BrowserOptions.Optional().Do(this.RegisterServices);

        this.TraceInformation("Loaded");
    }

    /// <summary>
    /// _isLoaded is cleared before Abort, so navigations starting during teardown are cancelled in
    /// NavigationStarting.
    /// </summary>
    private void OnExit(object sender, RoutedEventArgs e)
    {
        this.OnExit();
        this.UnsubscribeFromWindowDpiMonitoringServiceIfPossible(); // Remove dpi changed hook
        this._scaleService.Value.ScaleFactorChanged -= this.TextScaleFactorChanged;

        this._isLoaded = false;

        this.Abort(sender, e);
        this.BrowserOptions.Optional().Do(this.UnregisterServices);

        this.ClearCurrentPageContentWebResponses();

        this.TraceInformation("Unloaded");
    }

    /// <summary>
    /// The weak wrapper keeps the options service from holding the control alive and removes itself
    /// once the control is gone.
    /// </summary>
    private void Subscribe(IBrowserOptions browserOptions)
    {
        browserOptions.SuppressScriptErrorsChanged += WeakEventHandler.Wrap(
            this.ScriptErrorsSuppressChanged,
            eh => browserOptions.SuppressScriptErrorsChanged -= eh);
    }

    /// <summary>
    /// Runtime.exceptionThrown events arrive only after Runtime.enable, so the receiver is attached
    /// first and no early event is missed.
    /// </summary>
    private void DevToolsProtocolEvents(CoreWebView2 coreWebView2)
    {
        var receiver = coreWebView2.GetDevToolsProtocolEventReceiver("Runtime.exceptionThrown");

        receiver.DevToolsProtocolEventReceived += (sender, args) =>
        {
            using System.Text.Json.JsonDocument parsedJson = System.Text.Json.JsonDocument.Parse(args.ParameterObjectAsJson);
            var indentedJson = System.Text.Json.JsonSerializer.Serialize(parsedJson.RootElement, new System.Text.Json.JsonSerializerOptions() { WriteIndented = true });
            this.TraceError($"DevToolsProtocolEventReceived: {indentedJson}");
        };

        coreWebView2.CallDevToolsProtocolMethodAsync("Runtime.enable", "{}");
    }

    private void ScriptErrorsSuppressChanged()
    {
        this.GetCoreWebView2OptionalSafe()
            .Do(cwb2 => cwb2.Settings.AreDefaultScriptDialogsEnabled = !this._browserOptions.Value.SuppressScriptErrors);
    }

    /// <summary>
    /// Queue navigation
    /// </summary>
    /// <param name="uri">Uri to navigate to</param>
    private void QueueNavigation(Uri uri)
    {
        Guard.ArgumentIsNotNull(uri, null, nameof(uri));

        string uriStr = uri.GetLeftPart(UriPartial.Path);
        this.TraceInformation($"Adding navigation to {uriStr}");
        lock (this._navigationsQueueLocker)
        {
            // Browser might lose its configuration (discard it on OnContentChanged )
            // while warm up (some initialization of webview2 running in background) is in progress
            if (this._state != State.Ready)
            {
                this.TraceInformation($"Browser still initializing, recreate navigations list with {uriStr}");

                // clear queue
                this._navigationsQueue.Clear();
            }

            // enqueue navigation to navigation queue
            this._navigationsQueue.Enqueue(uri);
        }

        this._initializationTcs.Task.ContinueOnUi(_ =>
        {
            lock (this._navigationsQueueLocker)
            {
                if (!this._navigationsQueue.TryDequeue(out Uri? navigationUri))
                {
                    this.TraceWarning("Tried to start navigation but queue was empty");
                    return;
                }

                if (this.IsDisposed() is false)
                {
                    this.TraceInformation("Start navigation to " + navigationUri.GetLeftPart(UriPartial.Path));
                    this.GetCoreWebView2OptionalSafe()
                        .Do(cwb2 => cwb2.Navigate(navigationUri.ToString()));
                }
                else
                {
                    this.TraceInformation("Cancel navigation due to disposed browser");
                }
            }
        });
    }

    /// <summary>
    /// These scripts run in every new document before the page's own scripts. "handler" must match
    /// HostObjectName, and the posted "customClickEvent" must match CustomClickEventTag.
    /// </summary>
    private Task AddDefaultScriptsToExecuteOnDocumentCreatedAsync(CoreWebView2 coreWebView2)
    {
        Task<string>[] tasks =
        [
            coreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(@"chrome.webview.hostObjects.options.ignoreMemberNotFoundError = true;
                window.external = chrome.webview.hostObjects.sync.handler;"),

            coreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(@"document.addEventListener('mouseup', function (event)
{
    window.chrome.webview.postMessage(""customClickEvent"");
});"),
            coreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(CommonScripts.GetCommonScriptsFunctionsAsJs())
        ];

        return Task.WhenAll(tasks);
    }

    /// <summary>
    /// Reports success only after the HTML fetch and the resize have both finished, so the host
    /// sees the final size.
    /// </summary>
    private void CompleteSuccessfulNavigationAsync()
    {
        Task[] documentReadyTasks =
        [
            this.GetCurrentHtmlAsync(),
            this.ResizeToContentAsync(),
        ];

        Task.WhenAll(documentReadyTasks).ContinueOnUi(() =>
        {
            // Other navigations may still be active, such as one started by the page meanwhile.
            this.IsNavigatingToContent = this.AnyNavigationInProgress();

            this._isNavigationAllowed = this.AllowNavigation;

            Option<CoreWebView2> coreWebView2 = this.GetCoreWebView2OptionalSafe();

            string? uriStr = coreWebView2.Lift(w => w.Source).GetStringOrEmpty();

            if (Uri.TryCreate(uriStr, UriKind.RelativeOrAbsolute, out Uri? uri))
            {
                // When the core is unavailable, CanGoBack is reported as false.
                bool canGoBack = coreWebView2.LiftToNullable(w => w.CanGoBack) ?? false;

                this.BrowserOptions?.PageLoadedCallback.Do(callback => callback.PageLoadedSuccessfully(uri, canGoBack));
            }
            else
            {
                this.TraceError($"Failed to create URI from: {uriStr}");
            }
        });
    }

    /// <summary>
    /// Resize to content. Resizing scripts will be executed and sizes will be verified.
    /// </summary>
    /// <returns></returns>
    private Task ResizeToContentAsync()
    {
        if (!this.GetCoreWebView2OptionalSafe().HasValue)
        {
            this.TraceError("Can't resize content, corewebview2 is unavailable");
            return Task.CompletedTask;
        }

        BrowserResizeParameters? browserResizeParameters = null;
        string height = string.Empty;
        string width = string.Empty;
        // Quotes are trimmed first, then the unit suffix. For example, "\"812.5px\"" becomes
        // "812.5". Null or empty results become an empty string, which later fails to parse.
        Func<string?, string> scriptAnswerTrimmer = s => string.IsNullOrEmpty(s) ? string.Empty : s.Trim('"').TrimEnd("px");

        // The three scripts run concurrently. Each result is stored on the UI thread, and the
        // final step runs only after all three have finished.
        var t1 = this.ShouldResize()
            .ContinueOnUi(brp => browserResizeParameters = brp);
        var t2 = this.ExecuteScriptAsync(this.GetHtmlWidthScript)
            .ContinueOnUi(w => width = scriptAnswerTrimmer(w));
        var t3 = this.ExecuteScriptAsync(this.GetHtmlHeightScript)
            .ContinueOnUi(h => height = scriptAnswerTrimmer(h));

        return Task.WhenAll(t1, t2, t3).ContinueOnUi(() =>
        {
            // Skips when the parameters say no dimension is resizable or any size script returned
            // the null result.
            if (browserResizeParameters is null || !browserResizeParameters.ShouldResize)
            {
                this.TraceDebug($"Skipping resize to content, params=[{browserResizeParameters?.Dump() ?? "null"}]");
                return;
            }

            if (width == ScriptNullResultStr || height == ScriptNullResultStr)
            {
                this.TraceWarning("Cannot resize to content when corewebview2 not created or disposed");
                return;
            }

            this.TraceDebug($"Computed HTML content size as string=[Width:{width} Height:{height}]");

            // Invariant culture keeps "812.5" parsing the same on every system locale.
            bool sizeParsed = double.TryParse(width, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out double contentWidth);
            bool heightParsed = double.TryParse(height, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out double contentHeight);

            // Firefox reports content size as integer part, while Chrome uses fractional part,
            // which might even return 100% size 800x600 as 799.001734 x 585
            // This might cause vertical (or even horizontal?) scroll bar to appear, so adding a safe
            // margin of error by cutting fractional part
            contentWidth = sizeParsed ? Math.Floor(contentWidth) : this.Width;
            contentHeight = heightParsed ? Math.Floor(contentHeight) : this.Height;

            this.TraceDebug($"Computed HTML content size as double=[Width:{contentWidth} Height:{contentHeight}]");

            this.TraceDebug($"Before resize to content current browser control size=[Width:{this.Width} Height:{this.Height}]");
            switch (this.ResizeMode)
            {
                case SizeToContent.WidthAndHeight:
                    ResizeWidth(contentWidth, browserResizeParameters);
                    ResizeHeight(contentHeight, browserResizeParameters);
                    break;
                case SizeToContent.Height:
                    ResizeHeight(contentHeight, browserResizeParameters);
                    break;
                case SizeToContent.Width:
                    ResizeWidth(contentWidth, browserResizeParameters);
                    break;
            }

            this.TraceDebug($"After resize to content current browser control size=[Width:{this.Width} Height:{this.Height}]");
        });

        // Non-positive sizes are ignored, so a page reporting 0 does not collapse the control.
        void ResizeHeight(double value, BrowserResizeParameters browserResizeParameters)
        {
            if (value > 0 && browserResizeParameters.ShouldResizeHeight)
            {
                this.Height = value;
            }
        }

        void ResizeWidth(double value, BrowserResizeParameters browserResizeParameters)
        {
            if (value > 0 && browserResizeParameters.ShouldResizeWidth)
            {
                this.Width = value;
            }
        }
    }

    /// <summary>
    /// Fires when HTML document has been completely parsed and all deferred scripts (<script defer="" src="..."> and <script type="module">) 
    /// have downloaded and executed. It doesn't wait for other things like images, subframes, and async scripts to finish loading.
    /// A subscription to the DOMContentLoaded event is available in the main frame before a navigation.
    /// </summary>
    ///
    /// <seealso href="https://docs.microsoft.com/ru-ru/microsoft-edge/webview2/reference/win32/icorewebview2#add_domcontentloaded">
    ///     MS Docs - ICoreWebView2.add_DOMContentLoaded method
    /// </seealso>
    private void OnDOMContentLoaded(object? sender, CoreWebView2DOMContentLoadedEventArgs e)
    {
        this.TraceDebug($"#{e.NavigationId} {nameof(this.OnDOMContentLoaded)} called");

        if (sender is CoreWebView2 coreWebView2
            && this.ScrollBarsEnabled is false)
        {
            coreWebView2.ExecuteScriptAsync("document.querySelector('body').style.overflow='hidden'");
        }
    }

    /// <summary>
    /// Called when the WebView begins receiving data for the content page, or a top level document (HTML page, XPS document, Image, or an iframe with html content).
    /// </summary>
    /// <remarks>
    /// The WebView does not parse the content to search for further resources but other callbacks may contain information about other resources that will be loaded (for example, WebResourceResponseReceived callback).
    /// This is the first notification for content load in each navigation. This is not pre-navigation notification, ie if a navigation is rejected e.g. returns 404 response, this callback will still be triggered.
    /// </remarks>
    ///
    /// <seealso href="https://docs.microsoft.com/ru-ru/dotnet/api/microsoft.web.webview2.core.corewebview2contentloadingeventargs?view=webview2-dotnet-1.0.1823.32">
    ///     MS Docs - CoreWebView2ContentLoadingEventArgs Class
    /// </seealso>
    private void OnContentLoading(object? sender, CoreWebView2ContentLoadingEventArgs e)
    {
        this.TraceDebug($"#{e.NavigationId} {nameof(this.OnContentLoading)} called");
    }

    /// <summary>
    /// Called when navigation to an invalid server certificate URI. The host app can reject the request, or choose to continue by
    /// overriding WebView2's default server certificate error status.
    /// </summary>
    private void OnServerCertificateErrorDetected(object? sender, CoreWebView2ServerCertificateErrorDetectedEventArgs e)
    {
        this._currentPageContentWebResponses.TryAdd(e.RequestUri, new ResponseState(HttpStatusCode.OK, e.ErrorStatus.ToString()));
        this.TraceError($"Certificate error, Error status: {e.ErrorStatus}");
    }

    /// <summary>
    /// Listen to calls to "chrome.webview.postMessage"
    /// </summary>
    private void OnWebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
    {
        this.TraceDebug($"{nameof(this.OnWebMessageReceived)}, {nameof(e.Source)}={e.Source}, JsonMessage={e.WebMessageAsJson}");

        // Every message goes to the configured receiver first, including click messages.
        this.Configuration?.WebMessageReciever?.Invoke(new WebMessage { Source = e.Source, JsonMessage = e.WebMessageAsJson });
        this.TryProcessWebMessageAsCustomClickEvent(e);
    }

    private void TryProcessWebMessageAsCustomClickEvent(CoreWebView2WebMessageReceivedEventArgs e)
    {
        // A posted string arrives as a quoted JSON string, so the quotes are trimmed before
        // comparing. For example, "\"customClickEvent\"" becomes "customClickEvent".
        string message = e.WebMessageAsJson.Trim('"');
        if (string.Equals(message, CustomClickEventTag, StringComparison.OrdinalIgnoreCase))
        {
            this.TraceInformation("Received string web message as customClickEvent, raise event");
            this.OnCustomClickEvent();
        }
    }

    private void OnProcessFailed(object? sender, CoreWebView2ProcessFailedEventArgs e)
    {
        // Only a browser process exit marks the control as crashed. Every ProcessFailed event
        // overwrites the flag, so a later failure of another kind clears it.
        this._isCrashed = e.ProcessFailedKind == CoreWebView2ProcessFailedKind.BrowserProcessExited;
        this.TraceWarning($"{nameof(this.OnProcessFailed)}, ProcessFailedKind={e.ProcessFailedKind}, Reason={e.Reason}, " +
                          $"ProcessDescription={e.ProcessDescription}, ExitCode={e.ExitCode}");
    }

    /// <summary>
    /// This is an async void event handler. The order is: notify listeners, reject disallowed
    /// schemes, let the first applicable custom handler answer, then cancel websockets. Every
    /// return after setting e.Response ends handling for that request.
    /// </summary>
    private async void OnWebResourceRequested(object? sender, CoreWebView2WebResourceRequestedEventArgs e)
    {
        this.TraceDebug($"{nameof(this.OnWebResourceRequested)}, ResourceContext: {e.ResourceContext}, Request=[Uri:{e.Request?.Uri}, Method={e.Request?.Method}], " +
                        $"RequestHeaders=[{(e.Request is null ? "NULL" : e.Request.Headers.Select(header => $"{header}").Dump())}]");

        if (sender is CoreWebView2 coreWebView)
        {
            var uri = new Uri(e.Request.Uri);

            this._browserEvents.Value.NotifyWebResourceRequested(uri);

            if (!this._uriSchemeVerifier.Value.IsSchemeAllowed(uri.Scheme))
            {
                // An a request for insecure (http) resource detected.
                this.TraceWarning($"{nameof(this.OnWebResourceRequested)}, a request for insecure (http) resource detected. Will be cancelled.");
                var statusCode = HttpStatusCode.Forbidden;
                // A synthetic 403 with no content or headers is returned, so the request never
                // reaches the network. The status is also recorded for the page.
                e.Response = coreWebView.Environment.CreateWebResourceResponse(null, (int)statusCode, HttpStatusCode.Forbidden.ToString(), null);
                this.AddOrUpdateCurrentPageContentWebResponse(e.Request.Uri, statusCode);
                return;
            }

            if (this.BrowserOptions?.RequestResourceHandlers.HasValue ?? false)
            {
                // The first handler whose IsApplicable returns true answers the request; later
                // handlers are not consulted.
                foreach (var handler in this.BrowserOptions.RequestResourceHandlers.Value)
                {
                    if (handler.IsApplicable(uri))
                    {
                        BrowserResourceRequest request;
                        BrowserResourceResponse response;

                        // Deferral is required for using await
                        using (e.GetDeferral())
                        {
                            request = new BrowserResourceRequest(e.Request.Content);
                            // Handler work runs on the thread pool so the UI thread stays free
                            // while WebView2 waits on the deferral.
                            response = await Task.Run(() => handler.ProcessAsync(request));

                            // UI should only be accessed on the main thread
                            await Executers.InUiAsync(() =>
                            {
                                // Add response to overwrite default request handling
                                e.Response = coreWebView.Environment.CreateWebResourceResponse(
                                    response.Content,
                                    response.StatusCode,
                                    response.ReasonPhrase,
                                    response.Headers);
                            });
                        }
                        return;
                    }
                }
            }
        }

        // Application doesn't make any websocket connections.
        // Now WebView makes these requests when allowImagesFromCloud() server property is configured as disabled on the server
        if (e.ResourceContext == CoreWebView2WebResourceContext.Websocket)
        {
            this.TraceWarning($"{nameof(this.OnWebResourceRequested)}, websocket request detected");
            // Cancel the request by answering it with a synthetic 403 response.
            e.Response = (sender as CoreWebView2)?.Environment.CreateWebResourceResponse(null, (int)HttpStatusCode.Forbidden, HttpStatusCode.Forbidden.ToString(), null);
        }
    }

    private void OnWebResourceResponseReceived(object? sender, CoreWebView2WebResourceResponseReceivedEventArgs e)
    {
        this.TraceDebug($"{nameof(this.OnWebResourceResponseReceived)}, Request=[Uri:{e.Request.Uri}, Method={e.Request.Method}], " +
                        $"Response=[ReasonPhrase: {e.Response?.ReasonPhrase}, StatusCode={e.Response?.StatusCode}], " +
                        $"ResponseHeaders=[{(e.Response is null ? "NULL" : string.Join(",", e.Response.Headers.Select(h => h.ToString())))}]");
        
        // A missing response is recorded as HttpStatusCode.Unused.
        var statusCode = (HttpStatusCode)(e.Response != null ? e.Response.StatusCode : (int)HttpStatusCode.Unused);
        this.AddOrUpdateCurrentPageContentWebResponse(e.Request.Uri, statusCode);
    }

    /// <summary>
    /// Pages never open windows inside the control. Valid URIs go to the system default browser,
    /// and invalid ones are dropped.
    /// </summary>
    private void OnNewWindowRequested(object? sender, CoreWebView2NewWindowRequestedEventArgs e)
    {
        this.TraceInformation($"OnNewWindow, Uri = {e.Uri}");
        e.Handled = true;

        if (!Uri.TryCreate(e.Uri, UriKind.RelativeOrAbsolute, out var newUri))
        {
            this.TraceError("OnNewWindow, cannot create uri");
            return;
        }
        
        WebBrowserLauncher.OpenInDefaultBrowserAsync(e.Uri);
    }

    /// <summary>
    /// Sets readiness of browser control
    /// </summary>
    private void SetReady()
    {
        this.TraceInformation("Ready");
        this._shouldIgnoreRefresh = false;
        this._state = State.Ready;
    }

    /// <summary>
    /// Method for determining resize parameters. Base method return BrowserResizeParameters with ShouldResizeWidth and ShouldResizeHeight flags in true value. 
    /// </summary>
    /// <returns>BrowserResizeParameters</returns>
    protected virtual Task<BrowserResizeParameters> ShouldResize()
    {
        return Task.FromResult(new BrowserResizeParameters());
    }

    /// <summary>
    /// Executes a JavaScript code asynchronously in the context of the top-level document of the WebView.
    /// Attention! This code should be used en main thread only.
    /// </summary>
    protected Task<string> ExecuteScriptAsync(string script)
    {
        Option<CoreWebView2> coreWebView2 = this.GetCoreWebView2OptionalSafe();
        if (coreWebView2.HasValue)
        {
            return coreWebView2.Value.ExecuteScriptAsync(script);
        }
        return Task.FromResult(ScriptNullResultStr);
    }

    /// <summary>
    /// Executes a JavaScript code asynchronously in the context of the top-level document of the WebView.
    /// Attention! This code should be used en main thread only.
    /// </summary>
    /// <param name="script">Script to execute</param>
    /// <param name="canTraceScript">Flag set whether script could be traced</param>
    protected Task<string> ExecuteScriptWithLogAndFailureCheckAsync(string script, bool canTraceScript = true)
    {
        string scriptForTraces = canTraceScript ? script : "*hidden*";

        this.TraceInformation($"Executing script \"{scriptForTraces}\"");
        return this.ExecuteScriptAsync(script)
                   .ContinueWith(task =>
                   {
                       this.TraceDebug($"Execution of script \"{scriptForTraces}\" finished.");
                       string result;
                       if (!task.IsFaulted && task.Result != ScriptNullResultStr)
                       {
                           result = task.Result;
                           this.TraceInformation($"Execution of script \"{scriptForTraces}\" succeeded, result={result}");
                       }
                       else
                       {
                           result = ScriptNullResultStr;
                           this.TraceError($"Execution of script \"{scriptForTraces}\" failed");
                       }
                   
                       return result;
                   });
    }

    /// <summary>
    /// Event handler for busy changed event
    /// </summary>
    private void OnBuzyChanged(object? sender, DataEventArgs<bool> e)
    {
        this.TraceInformation($"Content loading: {e.Value}");
        this.HasRunningExternalTask = e.Value;
    }

    /// <summary>
    /// Wrapper for execution event handler
    /// </summary>
    private void InvokeScript(object? sender, DataEventArgs<string> args)
    {
        this.InvokeScript(args.Value);
    }

    /// <summary>
    /// Handler for "Refresh" event
    /// </summary>
    private void RefreshHtml(object? o, EventArgs args)
    {
        this.TraceInformation("Refresh called");

        if (this._shouldIgnoreRefresh)
        {
            this.TraceInformation("Refresh was ignored");
        }
        else if (this._state != State.Ready)
        {
            this.TraceWarning($"Skip refresh, state={this._state}");
        }
        else
        {
            this.SafeReload();
        }
    }

    /// <summary>
    /// Handler for "Abort" event
    /// </summary>
    private void Abort(object? o, EventArgs args)
    {
        this.TraceInformation("Abort called");
        if (!this.IsNavigatingToContent || this._state != State.Ready)
        {
            this.TraceWarning($"Skip abort, is navigating={this.IsNavigatingToContent}, state={this._state}");
        }
        else
        {
            this.SafeAbort();
        }
    }

    /// <summary>
    /// Aborts all navigations of control
    /// </summary>
    private void SafeAbort()
        => this.DoAwareOfExceptions(
            () => this.GetCoreWebView2OptionalSafe()
                      .Do(cwb2 => cwb2.Stop())
                      .Otherwise(() => this.TraceError($"Cannot abort, {nameof(CoreWebView2)} is not create or disposed")),
            "Abort");

    /// <summary>
    /// Aborts current navigation (if any) and reloads page content
    /// </summary>
    private void SafeReload()
        => this.DoAwareOfExceptions(
            () => this.GetCoreWebView2OptionalSafe()
                      .Do(cwb2 => cwb2.Reload())
                      .Otherwise(() => this.TraceError($"Cannot reload, {nameof(CoreWebView2)} is not create or disposed")),
            "Reload");

    /// <summary>
    /// Back handler
    /// </summary>
    /// <remarks>
    /// Preformed a cancel operation, since CoreWebView contains connect between pages.
    /// </remarks>
    private void GoBack(object? sender, CancelEventArgs args)
    {
        this.TraceInformation($"{nameof(this.GoBack)} called");

        this.GetCoreWebView2OptionalSafe()
            .Do(coreWebView2 =>
            {
                // First page is in place.
                if (!coreWebView2.CanGoBack)
                {
                    this.TraceInformation("First page is shown. Retiring");
                }
                else
                {
                    this.TraceInformation("Shown previous page");
                    coreWebView2.GoBack();
                    args.Cancel = true;
                }
            });
    }

    /// <summary>
    /// Disposed objects and COM errors are only traced. An InvalidOperationException without a COM
    /// inner exception goes to Guard.Fail, and any other exception propagates.
    /// </summary>
    private void DoAwareOfExceptions(Action action, string actionName)
    {
        try
        {
            action();
        }
        catch (ObjectDisposedException)
        {
            this.TraceError($"Could not {actionName} in webview2 - it is disposed");
        }
        catch (InvalidOperationException ex)
        {
            if (ex.InnerException is COMException comEx)
            {
                this.TraceError($"Could not {actionName} in webview2 - COM error=0x{comEx.ErrorCode:X8}");
            }
            else
            {
                Guard.Fail($"Failed to {actionName} in CoreWebView2. Exception: {ex}");
            }
        }
        catch (COMException comEx)
        {
            this.TraceError($"Could not {actionName} in webview2 - COM error=0x{comEx.ErrorCode:X8}");
        }
    }

    /// <summary>
    /// Register services provided by host
    /// </summary>
    private void RegisterServices(BrowserControlOptions options)
    {
        Guard.ArgumentIsNotNull(options);
        this.TraceInformation($"Register services {this._isRegistered}");

        if (this._isRegistered)
            return;

        this._isRegistered = true;

        this._initializationTcs.Task.ContinueOnUi(_ => this.GetCoreWebView2OptionalSafe().Do(
            (cwb2 => cwb2.AddHostObjectToScript(HostObjectName, options.CommandHandler)))
        );

        options.CommandHandler.InvokeScript += this.InvokeScript;
        options.CommandHandler.RefreshPage += this.RefreshHtml;
        options.CommandHandler.BuzyChanged += this.OnBuzyChanged;
        options.CommandHandler.StopNavigation += this.Abort;

        options.NavigationService.Do(service => service.BackHandler += this.GoBack);

        // This will configure browser control to do not show basic auth dialog for the product domain
        options.CredentialsManager.Do(m => m.TrySetGlobalCredentials(new("https://www.vendor.example")));
    }

    /// <summary>
    /// Unregister services
    /// </summary>
    private void UnregisterServices(BrowserControlOptions options)
    {
        Guard.ArgumentIsNotNull(options);
        this.TraceInformation($"Unregister services {this._isRegistered}");

        if (!this._isRegistered)
            return;

        this._isRegistered = false;

        options.CommandHandler.InvokeScript -= this.InvokeScript;
        options.CommandHandler.RefreshPage -= this.RefreshHtml;
        options.CommandHandler.BuzyChanged -= this.OnBuzyChanged;
        options.CommandHandler.StopNavigation -= this.Abort;

        options.NavigationService.Do(service => service.BackHandler -= this.GoBack);
    }

    /// <summary>
    /// Shows product error page
    /// </summary>
    private void ShowInternalErrorPage(WebConnection error)
    {
        Uri? errorPage;
        switch (error)
        {
            case WebConnection.ERR_Unknown:
                return;
            case WebConnection.ERR_ProxyAuthenticationFailed:
                errorPage = this.ContentProvider?.ProxyAuthorizationFailedUri;
                break;
            case WebConnection.ERR_UnsafePort:
                errorPage = this.ContentProvider?.NotSecureConnectionUrl;
                break;
            case WebConnection.ERR_ConnectionFailed:
            case WebConnection.ERR_NameNotResolved:
                errorPage = this.ContentProvider?.OfflineUri;
                break;
            default:
                throw new UnexpectedValueException(error);
        }

        // No error pge was passed as content param in local browser
        if (errorPage is null)
        {
            this.IsNavigatingToContent = this.AnyNavigationInProgress();
            this.TraceInformation("There is no error page. Stay in place");
        }
        else
        {
            // Waits for initialization so an error page requested during startup is not lost.
            this._initializationTcs.Task.ContinueOnUi(_ => {
                this.TraceInformation($"Navigate to error page {errorPage}");
                this.GetCoreWebView2OptionalSafe().Do(cwb2 => cwb2.Navigate(errorPage.ToString()));
            });
        }
    }

    /// <summary>
    /// Get current HTML Content
    /// </summary>
    /// <returns>Content</returns>
    private Task<string> GetCurrentHtmlContentQueryAsync()
    {
        // Anyway we should have an extra script throughout the whole app - ../Scripts/CommonMethods.js
        // which declares all required top common manipulations as our own js functions.
        string functionWrappedIntoEvalFunction = CommonScripts.getQuery();

        return this.ExecuteScriptWithLogAndFailureCheckAsync(functionWrappedIntoEvalFunction)
            .ContinueWith(queryTask =>
            {
                return queryTask.IsFaulted || string.IsNullOrEmpty(queryTask.Result)
                    ? null
                    : (queryTask.Result).Trim('"');
            });
    }

    /// <summary>
    /// Disposing state
    /// </summary>
    protected bool IsDisposed() => this._isDisposing != 0;

    /// <summary>
    /// Every access to the core goes through here so a crashed browser is treated as absent.
    /// </summary>
    private Option<CoreWebView2> GetCoreWebView2OptionalSafe()
        => this._isCrashed ? Option<CoreWebView2>.None : this.GetCoreWebView2Optional();
    #endregion // Private methods

    #region Active navigations 
    /// <summary>
    /// The indexer is used rather than Add, because a redirect reuses the navigation ID and only
    /// replaces the stored URI.
    /// </summary>
    private void AddActiveNavigation(ulong id, string uri)
    {
        this.TraceDebug($"#{id} Add navigation to observation list, URI={uri}");
        this._activeNavigations[id] = uri;
    }

    /// <summary>
    /// A missing ID is tolerated. NavigationStarting removes cancelled navigations itself, and
    /// completion may then try again.
    /// </summary>
    private void RemoveActiveNavigation(ulong id)
    {
        this.TraceDebug($"#{id} Remove navigation from observation list");
        if (!this._activeNavigations.Remove(id))
        {
            this.TraceDebug($"#{id} Navigation already removed from observation list");
        }
    }

    private int ActiveNavigations => this._activeNavigations.Count;

    private bool AnyNavigationInProgress() => this.ActiveNavigations > 0;
    #endregion // Active navigations

    #region Navigation and web responses

    /// <summary>
    /// Adds or updates an amount of Http statuses for the requesting resource.
    /// </summary>
    /// <param name="url">The URL of the requested resource.</param>
    /// <param name="statusCode">The server's response Http status code.</param>
    private void AddOrUpdateCurrentPageContentWebResponse(string url, HttpStatusCode statusCode)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(url, null, nameof(url));

        this._currentPageContentWebResponses.TryAdd(url, new ResponseState(statusCode, null));
        this.TraceInformation($"An URL = {url} was requested, and the server response HTTP status code = {statusCode}.");
    }

    /// <summary>
    /// Clear all of error web responses for current page.
    /// Is called when the page is reloading or navigating to another page.
    /// </summary>
    private void ClearCurrentPageContentWebResponses() => this._currentPageContentWebResponses.Clear();
    #endregion

    /// <summary>
    /// Map WebView2 error status to product WebConnection error status. 
    /// </summary>
    private static WebConnection MapToWebConnectionStatusCodes(CoreWebView2WebErrorStatus webErrorStatus)
    {
        return webErrorStatus switch
        {
            CoreWebView2WebErrorStatus.Disconnected
                => WebConnection.ERR_NameNotResolved,
            CoreWebView2WebErrorStatus.CertificateCommonNameIsIncorrect
            or CoreWebView2WebErrorStatus.CertificateExpired
            or CoreWebView2WebErrorStatus.ClientCertificateContainsErrors
            or CoreWebView2WebErrorStatus.CertificateRevoked
            or CoreWebView2WebErrorStatus.CertificateIsInvalid
                => WebConnection.ERR_UnsafePort,
            CoreWebView2WebErrorStatus.Unknown
            or CoreWebView2WebErrorStatus.ServerUnreachable
            or CoreWebView2WebErrorStatus.Timeout
            or CoreWebView2WebErrorStatus.ErrorHttpInvalidServerResponse
            or CoreWebView2WebErrorStatus.ConnectionAborted
            or CoreWebView2WebErrorStatus.ConnectionReset
            or CoreWebView2WebErrorStatus.CannotConnect
            or CoreWebView2WebErrorStatus.HostNameNotResolved
            or CoreWebView2WebErrorStatus.RedirectFailed
            or CoreWebView2WebErrorStatus.UnexpectedError
                => WebConnection.ERR_ConnectionFailed,
            CoreWebView2WebErrorStatus.OperationCanceled
            or CoreWebView2WebErrorStatus.ValidAuthenticationCredentialsRequired
                => WebConnection.ERR_Unknown,
            CoreWebView2WebErrorStatus.ValidProxyAuthenticationRequired
                => WebConnection.ERR_ProxyAuthenticationFailed,
            _
                =>  throw new UnexpectedValueException(webErrorStatus, "Cannot map webview2 webErrorStatus to product webconnection status")
        };
    }
}
