/*
 * Hosts a WebView2 browser in a WPF control and runs its whole lifecycle, from creation through
 * navigation to teardown. On Loaded, a derived class starts initialization; the WebView2
 * environment is then created, and `_initializationTcs` completes once the derived class has built
 * the core view. Navigations, inline HTML, error pages and host-object registration all wait as UI
 * continuations on that task. Started and completed navigations are tracked by id to compute the
 * busy state, and failed navigations are mapped to product status codes and either reported to a
 * callback or turned into an error page. Every web request passes a scheme check and optional
 * custom handlers, and rendering scale combines window DPI with the text scale service.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Scripts;
using NorveVia.UI.Core.Browser.Services;
using NorveVia.UI.Core.Browser.Services.Scheme;
using NorveVia.UI.Core.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Visuals.Services;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executers;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Accessibility.TextScale;
using NorveVia.UI.Framework.UiKit.Windows;
using NorveVia.UI.Framework.Exceptions;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;

namespace NorveVia.UI.Core.Browser
{
    /// <summary>
    /// Base for the WebView2-backed browser controls. Derived classes supply the concrete view, its
    /// controller, environment options and how DPI and text scale become a rasterization scale;
    /// this class owns navigation, scripting, resizing and event wiring.
    /// </summary>
    public abstract class EdgeBrowserControlCommon : EdgeBrowserControl
    {
        /// <summary>
        /// Space-separated browser process switches, protected so derived classes can put them into
        /// the environment options they return from GetEnvironmentOptions.
        /// </summary>
        protected const string BrowserAdditionalExecuteArguments = "--ssl-version-min=tls1.2 --allow-file-access-from-files --disable-features=msSmartScreenProtection";
        /// <summary>
        /// Completed with true by TaskCompleted after EnsureCoreWebView2CreatedAsync finishes.
        /// Queued navigations, inline content, error pages and host-object registration are chained
        /// on its Task, so anything requested earlier runs afterwards in request order. If
        /// environment creation faults, nothing completes it, and those continuations never run.
        /// </summary>
        protected TaskCompletionSource<bool> _initializationTcs = new TaskCompletionSource<bool>();
        protected readonly Lazy<IWebViewBrowserInformationProvider> _browserInformationProvider = new Lazy<IWebViewBrowserInformationProvider>(ServiceLocator.GetService<IWebViewBrowserInformationProvider>);
        /// <summary>
        /// Nonzero means the control is being disposed; IsDisposed reads it, and QueueNavigation
        /// checks it before starting a queued navigation.
        /// </summary>
        protected volatile int _isDisposing = 0;

        /// <summary>
        /// The context whose Disposed event makes this control dispose itself; kept so the handler
        /// can be detached when the context changes or fires.
        /// </summary>
        private DispositionContext _dispositionContext;
        /// <summary>
        /// Created from the parent window the first time one is available, then reused; stays null
        /// while the control has no window.
        /// </summary>
        private WindowScreenMonitoringService? _dpiMonitorService = null;
        /// <summary>
        /// Navigation id to URI for every navigation that has started and is not yet completed or
        /// cancelled; its count decides whether IsNavigatingToContent stays true after a navigation
        /// finishes.
        /// </summary>
        private Dictionary<ulong, string> _activeNavigations = new Dictionary<ulong, string>();
        private object _navigationsQueueLocker = new object();
        /// <summary>
        /// Before the state is Ready, it holds at most the latest requested URI; after that,
        /// requests are appended and consumed in order, one per continuation.
        /// </summary>
        private Queue<Uri> _navigationsQueue = new Queue<Uri>();
        /// <summary>
        /// NotReady until OnLoad finds a parent window, Initializing until the document-created
        /// scripts are registered, then Ready; continuations read it off the UI thread, hence
        /// volatile.
        /// </summary>
        private volatile State _state = State.NotReady;
        private bool _isRegistered;
        /// <summary>
        /// Reset to true for new content and set from AllowNavigation after each successful
        /// navigation; when false, NavigationStarting cancels every further navigation.
        /// </summary>
        private bool _isNavigationAllowed = true;
        /// <summary>
        /// True until SetReady, so refresh commands that arrive during initialization are dropped
        /// instead of reloading a half-built view.
        /// </summary>
        private bool _shouldIgnoreRefresh = true;
        /// <summary>
        /// Starts true so the control counts as navigating until its first navigation completes or
        /// fails.
        /// </summary>
        private bool _isNavigatingToContent = true;
        private bool _hasRunningExternalTask;
        private bool _isLoaded;
        /// <summary>
        /// Set only when the browser process itself exited; while true, GetCoreWebView2OptionalSafe
        /// reports no view, so script and navigation calls fall back to their unavailable paths.
        /// Any later ProcessFailed of another kind sets it back to false.
        /// </summary>
        private bool _isCrashed;
        /// <summary>
        /// Name under which the command handler is added as a host object; the injected script
        /// aliases window.external to its synchronous proxy.
        /// </summary>
        private const string HostObjectName = "handler";
        /// <summary>
        /// Message the injected mouseup listener posts; TryProcessWebMessageAsCustomClickEvent
        /// matches it case-insensitively after stripping JSON quotes.
        /// </summary>
        private const string CustomClickEventTag = "customClickEvent";
        /// <summary>
        /// Static, so the loader DLL folder is set once for all instances, before any environment
        /// is created.
        /// </summary>
        private static bool _isDllLoaderPathSet;
        private readonly Lazy<ITextScaleService> _scaleService = new Lazy<ITextScaleService>(ServiceLocator.GetService<ITextScaleService>);
        private readonly Lazy<IBrowserOptions> _browserOptions = new Lazy<IBrowserOptions>(ServiceLocator.GetService<IBrowserOptions>);
        private readonly Lazy<IUriSchemeVerifier> _uriSchemeVerifier = new Lazy<IUriSchemeVerifier>(ServiceLocator.GetService<IUriSchemeVerifier>);
        private readonly Lazy<IUiEventController> _uiEventController = new Lazy<IUiEventController>(ServiceLocator.GetService<IUiEventController>);
        private readonly Lazy<BrowserEvents> _browserEvents = new Lazy<BrowserEvents>(ServiceLocator.GetService<BrowserEvents>);
        /// <summary>
        /// Request URL to the response state seen for the current page. TryAdd keeps the first
        /// entry per URL, and the map is cleared on content change and on unload.
        /// </summary>
        private readonly ConcurrentDictionary<string, ResponseState> _currentPageContentWebResponses = new ConcurrentDictionary<string, ResponseState>();

        /// <summary>
        /// Delegates with a null configuration.
        /// </summary>
        public EdgeBrowserControlCommon()
            : this(null)
        {
        }

        /// <summary>
        /// Sets the loader DLL folder before any environment can be created. Initialization itself
        /// waits for Loaded, because it needs the parent window.
        /// </summary>
        protected EdgeBrowserControlCommon(EdgeBrowserConfiguration configuration)
            : base(configuration)
        {
            SetLoaderDllFolderPath();
            Loaded += OnLoad;
            Unloaded += OnExit;
        }

        private enum State
        {
            NotReady,
            Initializing,
            Ready
        }

        /// <summary>
        /// Decides which dimensions ResizeToContentAsync may change, based on the CSS size values
        /// and units the page reports.
        /// </summary>
        protected sealed class BrowserResizeParameters
        {
            private bool _canResize;

            /// <summary>
            /// With no page information, both dimensions may follow the content, so ShouldResize is
            /// true.
            /// </summary>
            public BrowserResizeParameters()
            {
                _canResize = true;
                ShouldResizeWidth = true;
                ShouldResizeHeight = true;
            }

            /// <summary>
            /// `_canResize` is false as soon as any of the four script results equals
            /// ScriptNullResultStr. A dimension qualifies only if its unit contains "px" (any case)
            /// and its value parses as a double. For example, width ("300","px") and height
            /// ("auto","") make width resizable, height not, and ShouldResize true.
            /// </summary>
            public BrowserResizeParameters(string widthValue, string widthUnit, string heightValue, string heightUnit, ComponentTracer tracer)
            {
                _canResize = new[] { widthValue, widthUnit, heightValue, heightUnit }
                                .All(scriptResultValue => scriptResultValue != ScriptNullResultStr);
                ShouldResizeWidth = IsResizableUnit(widthUnit) && IsValidSizeValue(widthValue);
                ShouldResizeHeight = IsResizableUnit(heightUnit) && IsValidSizeValue(heightValue);
                tracer.TraceInformation($"Created {nameof(BrowserResizeParameters)}: [Width:({widthValue},{widthUnit}); Height:({heightValue},{heightUnit})]. CanResize={_canResize}, ShouldResizeWidth={ShouldResizeWidth}, ShouldResizeHeight={ShouldResizeHeight}");
            }

            public bool ShouldResizeWidth { get; }
            public bool ShouldResizeHeight { get; }
            public bool ShouldResize => _canResize && (ShouldResizeWidth || ShouldResizeHeight);

            [Pure]
            private bool IsResizableUnit(string sizeUnit) => sizeUnit.Contains("px", StringComparison.InvariantCultureIgnoreCase);

            [Pure]
            private bool IsValidSizeValue(string sizeValue) => sizeValue != ScriptNullResultStr && double.TryParse(sizeValue, out var _);
        }

        public override void RaiseCustomClickEvent() => OnCustomClickEvent();

        /// <summary>
        /// The return value says only whether the script was dispatched (false while unloaded), not
        /// whether it succeeded. The callback receives ScriptNullResultStr on failure, and
        /// ContinueWith is given no scheduler, so this code does not marshal the callback to the UI
        /// thread.
        /// </summary>
        public override bool InvokeScriptFunction(string functionName, [CanBeNull] Action<string> callback = null,
            bool canTraceFunctionName = true)
        {
            if (IsLoaded)
            {
                ExecuteScriptWithLogAndFailureCheckAsync(functionName, canTraceFunctionName)
                    .ContinueWith(t => callback?.Invoke(t.Result));
                return true;
            }

            TraceInformation("Script function not executed: control is unloaded");
            return false;
        }

        /// <summary>
        /// The text is spliced in verbatim, so the page evaluates it as a JavaScript expression and
        /// passes that value to eval; to run code held in a string, the caller must pass a quoted
        /// string literal.
        /// </summary>
        public override bool InvokeScript(string script, [CanBeNull] Action<string> callback = null) => InvokeScriptFunction($"eval({script})", callback);

        /// <summary>
        /// ExecuteScriptAsync returns outerHTML JSON-encoded, and DecodeRawHtml turns it back into
        /// markup. The result is None when the view is unavailable or crashed, the script faulted,
        /// or it returned ScriptNullResultStr; the IsFaulted check comes first so Result is never
        /// read on a faulted task.
        /// </summary>
        public override Task<Option<string>> GetCurrentHtmlAsync()
        {
            var coreWebView2Optional = GetCoreWebView2OptionalSafe();
            if (!coreWebView2Optional.HasValue)
            {
                TraceError($"Can't get current html, corewebview2 is unavailable");
                return Task.FromResult(Option<string>.None);
            }

            return ExecuteScriptAsync("document.documentElement.outerHTML")
                .ContinueWith(getHtmlTask =>
                {
                    if (getHtmlTask.IsFaulted || getHtmlTask.Result == ScriptNullResultStr)
                    {
                        TraceError($"Can't get current html from webview2, corewebview2 is unavailable");
                        return Option<string>.None;
                    }

                    var html = DecodeRawHtml(getHtmlTask.Result);

                    TraceDebug($"Get current HTML:\n{html}");
                    return Option.FromReference(html);
                });
        }

        /// <summary>
        /// Returns the live concurrent dictionary, so callers see later additions and the clears
        /// done on content change and unload.
        /// </summary>
        public override IDictionary<string, ResponseState> GetErrorHttpStatusesForRequestedResource() => _currentPageContentWebResponses;

        /// <summary>
        /// Handles the outcome of core view creation. On success, it configures scaling, settings,
        /// event handlers and document-created scripts, and marks the control Ready once the
        /// scripts are registered. On failure, critical exceptions are rethrown, and others are
        /// only traced, leaving the state at Initializing.
        /// </summary>
        protected virtual void CompleteWebView2Initialization(CoreWebView2 coreWebView2, CoreWebView2InitializationCompletedEventArgs eventArgs)
        {
            TraceInformation($"OnCoreWebView2InitializationCompleted, is initialization succeeded = {eventArgs.IsSuccess}");
            if (eventArgs.IsSuccess)
            {
                // Turning off automatic monitor scale detection leaves RasterizationScale entirely
                // to UpdateScale, which combines window DPI with the text scale factor; it runs
                // before the first UpdateScale.
                UnsetShouldDetectMonitorScaleChanges();
                SubscribeToWindowDpiMonitoringServiceIfPossible();
                UpdateScale();

                coreWebView2.Settings.IsWebMessageEnabled = true;
                coreWebView2.Settings.IsBuiltInErrorPageEnabled = false;
                coreWebView2.Settings.IsZoomControlEnabled = false;
                coreWebView2.Settings.IsGeneralAutofillEnabled = false;
                coreWebView2.Settings.IsPasswordAutosaveEnabled = false;
                coreWebView2.Settings.IsStatusBarEnabled = false;
                coreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
                coreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                coreWebView2.Settings.AreDevToolsEnabled = false;
                // The "*" filter over all contexts routes every request through
                // OnWebResourceRequested, which the scheme check, custom resource handlers and
                // websocket blocking depend on.
                coreWebView2.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All);
                coreWebView2.WebResourceRequested += OnWebResourceRequested;
                coreWebView2.WebResourceResponseReceived += OnWebResourceResponseReceived;
                coreWebView2.NewWindowRequested += OnNewWindowRequested;
                coreWebView2.ProcessFailed += OnProcessFailed;
                coreWebView2.PermissionRequested += OnPermissionRequested;
                coreWebView2.WebMessageReceived += OnWebMessageReceived;
                coreWebView2.DOMContentLoaded += OnDOMContentLoaded;
                coreWebView2.ContentLoading += OnContentLoading;
                coreWebView2.ServerCertificateErrorDetected += OnServerCertificateErrorDetected;
                // Keeps AreDefaultScriptDialogsEnabled in step with later SuppressScriptErrors
                // changes; the next line applies the current value.
                Subscribe(_browserOptions.Value);
                coreWebView2.Settings.AreDefaultScriptDialogsEnabled = !_browserOptions.Value.SuppressScriptErrors;
                coreWebView2.ScriptDialogOpening += OnScriptDialogOpening;
                
                // SetReady runs only after all three scripts are registered, so the Ready state
                // implies every new document gets the host object alias and click listener.
                AddDefaultScriptsToExecuteOnDocumentCreatedAsync(coreWebView2).ContinueOnUi(InitializeScriptExecutionIfPossible);
            }
            else
            {
                if (eventArgs.InitializationException.IsCritical())
                {
                    throw eventArgs.InitializationException;
                }

                TraceError("CoreWebView2 initialization failed, exception=[" + eventArgs.InitializationException.ToString() + "]");
            }
        }

        /// <summary>
        /// Only traces the dialog details; it neither accepts the dialog nor sets ResultText.
        /// </summary>
        private void OnScriptDialogOpening(object sender, CoreWebView2ScriptDialogOpeningEventArgs e)
        {
            TraceWarning($"On script dialog opening: Kind={e.Kind}, Requester URI={e.Uri}, Message={e.Message}" +
                $", DefaultText={e.DefaultText}" +
                $", ResultText={e.ResultText}");
        }

        /// <summary>
        /// Removes the navigation id first, so AnyNavigationInProgress counts only the other
        /// navigations. Success fetches the HTML, resizes and reports the page. Failure goes
        /// through the branches below in order; MapToWebConnectionStatusCodes throws before any
        /// branch for a status it does not list.
        /// </summary>
        protected virtual void HandleNavigation(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            RemoveActiveNavigation(e.NavigationId);
            if (e.IsSuccess)
            {
                Option<CoreWebView2> maybeWebView = GetCoreWebView2OptionalSafe();
                if (!maybeWebView.HasValue)
                {
                    TraceError($"#{e.NavigationId} Can't handle navigation, corewebview2 is unavailable");
                    return;
                }

                TraceInformation($"#{e.NavigationId} Handle navigation success, Source={maybeWebView.Value.Source}" +
                    $", HttpStatusCode={e.HttpStatusCode}" +
                    $", WebErrorStatus={e.WebErrorStatus}" +
                    $", Active navigations={ActiveNavigations}");
                CompleteSuccessfulNavigationAsync();
            }
            else
            {
                CoreWebView2WebErrorStatus webErrorStatus = e.WebErrorStatus;
                var productError = MapToWebConnectionStatusCodes(webErrorStatus);
                TraceInformation($"#{e.NavigationId} Navigation error: HttpStatusCode={e.HttpStatusCode}" +
                    $", WebView2Error={webErrorStatus}" +
                    $", ProductError={productError}" +
                    $", Active navigations={ActiveNavigations}");
                // Only OperationCanceled is silenced here. ValidAuthenticationCredentialsRequired
                // also maps to Ok but goes on to the later branches, where
                // ShowInternalErrorPage(Ok) returns without navigating.
                if (productError == StatusCodes.WebConnection.Ok && webErrorStatus == CoreWebView2WebErrorStatus.OperationCanceled)
                {
                    TraceInformation($"#{e.NavigationId} Navigation canceled, no error to show");
                }
                else if (webErrorStatus == CoreWebView2WebErrorStatus.ConnectionAborted &&
                    (e.HttpStatusCode == 0 || e.HttpStatusCode == 200))
                {
                    TraceInformation($"#{e.NavigationId} Navigation aborted, no error to show");
                }
                else if (!_isLoaded)
                {
                    TraceInformation($"#{e.NavigationId} Control is unloaded, no error to show");
                }
                else if (BrowserOptions == null)
                {
                    // Without options there is no callback, so the mapped error picks the error
                    // page; for example, Disconnected becomes ConnectionMissing and leads to
                    // OfflineUri.
                    ShowInternalErrorPage(productError);
                }
                else
                {
                    // With a PageLoadedCallback, the callback is told SessionNotAvailable whatever
                    // the mapped error was; the error page is used only when the callback is
                    // absent.
                    BrowserOptions
                        .PageLoadedCallback
                        .Do(cb =>
                        {
                            // Busy state is recomputed before the callback runs, because the id
                            // was already removed and this path never reaches
                            // CompleteSuccessfulNavigationAsync.
                            IsNavigatingToContent = AnyNavigationInProgress();
                            cb.PageLoadFailed(StatusCodes.WebConnection.SessionNotAvailable);
                        })
                        .Otherwise(() => ShowInternalErrorPage(productError));
                }
            }
        }

        /// <summary>
        /// Unregistering must come first: RegisterServices returns early while `_isRegistered` is
        /// true, so registering first would leave the new options without handlers.
        /// </summary>
        protected override void OnOptionsChanged(BrowserControlOptions? oldValue, BrowserControlOptions? newValue)
        {
            if (oldValue != null)
            {
                UnregisterServices(oldValue);
            }
            if (newValue != null)
            {
                RegisterServices(newValue);
            }
        }

        /// <summary>
        /// Starts loading new content. A StartUri goes through the scheme check and the navigation
        /// queue; inline content waits for initialization and is loaded with NavigateToString.
        /// Stored response statuses are cleared first so they describe only the new page.
        /// </summary>
        protected override void OnContentChanged()
        {
            ClearCurrentPageContentWebResponses();
            if (ContentProvider == null)
            {
                TraceInformation("There is no content.");
                return;
            }

            _isNavigationAllowed = true;
            IsNavigatingToContent = true;
            var startUri = ContentProvider.StartUri;
            if (startUri != null)
            {
                // A disallowed scheme queues no navigation and shows the unsecured-connection page
                // instead.
                if (!_uriSchemeVerifier.Value.IsSchemeAllowed(startUri.Scheme))
                {
                    TraceWarning($"Cannot start navigation to {startUri}, connection unsecured");
                    ShowInternalErrorPage(StatusCodes.WebConnection.UnsecuredConnection);
                    return;
                }

                QueueNavigation(startUri);
            }
            else
            {
                Guard.Assert(ContentProvider.Content.HasValue, message: "StartUrl and Content could not be null both");
                // Inline content bypasses the navigation queue; it also registers the query
                // provider, so ContentProvider can later read the page's query through script.
                _initializationTcs
                    .Task
                    .ContinueOnUi(_ =>
                    {
                        TraceInformation("Loading stream...");
                        ContentProvider.AssignAsyncHtmlQueryProvider(GetCurrentHtmlContentQueryAsync);
                        ContentProvider
                            .Content
                            .Do(content => GetCoreWebView2OptionalSafe().Do(cwb2 => cwb2.NavigateToString(content)));
                    });
            }
        }

        /// <summary>
        /// Resets the control to DefaultClientSize before content sizing. Dimensions that follow
        /// content go through SafeChange*, which leave data-bound values alone, while fixed
        /// dimensions are assigned directly. ResizeToContentAsync later adjusts the content-driven
        /// ones.
        /// </summary>
        protected override void ResizeControl()
        {
            switch (ResizeMode)
            {
                case SizeToContent.Manual:
                    Width = DefaultClientSize.Width;
                    Height = DefaultClientSize.Height;
                    break;
                case SizeToContent.Height:
                    Width = DefaultClientSize.Width;
                    SafeChangeHeight(DefaultClientSize.Height);
                    break;
                case SizeToContent.Width:
                    SafeChangeWidth(DefaultClientSize.Width);
                    Height = DefaultClientSize.Height;
                    break;
                case SizeToContent.WidthAndHeight:
                    SafeChangeWidth(DefaultClientSize.Width);
                    SafeChangeHeight(DefaultClientSize.Height);
                    break;
            }

            TraceInformation($"EdgeBrowserControl {nameof(ResizeMode)}={ResizeMode}, {nameof(DefaultClientSize)}={DefaultClientSize.Width}x{DefaultClientSize.Height}, {nameof(Size)}={Width}x{Height}");
        }

        /// <summary>
        /// Waits for the browser initializer's warmup, then creates the environment from the
        /// runtime path and profile folder. The derived class builds the core view on the UI
        /// thread, and TaskCompleted then completes `_initializationTcs`. A faulted environment is
        /// traced and leaves the task incomplete, except that critical exceptions are rethrown
        /// inside the continuation.
        /// </summary>
        protected void InitializeWebView(FrameworkElement webView2Fe)
        {
            IsNavigatingToContent = true;
            var runtimePath = _browserInformationProvider.Value.WebView2Path;
            var userDataFolder = _browserInformationProvider.Value.GetProfileFolder();
            TraceInformation("Runtime path: " + runtimePath + ", user data folder: " + userDataFolder);

            ServiceLocator.GetService<IBrowserInitializer>().StartWarmup().ContinueOnUi(Initialize);

            void Initialize() => InitializeCore();

            void InitializeCore()
            {
                void ContinueInitialization(Task<CoreWebView2Environment> t)
                {
                    if (t.IsFaulted)
                    {
                        // ContinueWith exposes the failure as an AggregateException, so the inner
                        // exception is the one that identifies a missing runtime.
                        Exception? inner = t.Exception.InnerException;
                        if (inner is WebView2RuntimeNotFoundException webView2Exception)
                        {
                            TraceError($"WebView2RuntimeNotFoundException. Message: {webView2Exception.Message}");
                        }
                        else
                        {
                            if (t.Exception.InnerException.IsCritical())
                            {
                                throw t.Exception.InnerException;
                            }

                            TraceError($"Unknown exception while creating WebView2 environment. Message: {t.Exception.Message}");
                        }
                    }
                    else
                    {
                        Executers.InUiAsync(() =>
                        {
                            TraceInformation($"WebView2Environment created successfully");
                            EnsureCoreWebView2CreatedAsync(t.Result, webView2Fe)
                                .ContinueWith(TaskCompleted);
                        });
                    }
                }

                // Runs whether EnsureCoreWebView2CreatedAsync succeeded or faulted, because `t` is
                // not inspected, so initialization counts as complete in both cases.
                void TaskCompleted(Task t)
                {
                    TraceInformation("Browser has been initialized");
                    _initializationTcs.SetResult(true);
                }

                CoreWebView2Environment
                    .CreateAsync(runtimePath, userDataFolder, GetEnvironmentOptions())
                    .ContinueWith(ContinueInitialization);
            }
        }

        /// <summary>
        /// Records the id before any check, so every started navigation is tracked. Internal or
        /// unload cancellations remove it again at once; RemoveActiveNavigation tolerates a second
        /// removal if a completion event follows. The page callback, if any, has the final say
        /// through its out result (true allows).
        /// </summary>
        protected void NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            AddActiveNavigation(e.NavigationId, e.Uri);
            TraceInformation($"#{e.NavigationId} Handle navigation starting, IsUserInitiated={e.IsUserInitiated}, IsRedirected={e.IsRedirected}, URI={e.Uri}, Active navigation={ActiveNavigations}");
            if (!_isNavigationAllowed)
            {
                e.Cancel = true;
                RemoveActiveNavigation(e.NavigationId);
                TraceInformation($"#{e.NavigationId} Page navigation is not allowed internally, skip");
                return;
            }

            if (!_isLoaded)
            {
                e.Cancel = true;
                RemoveActiveNavigation(e.NavigationId);
                TraceWarning($"#{e.NavigationId} Control is unloaded, cancel navigation to {e.Uri}, Active navigation={ActiveNavigations}");
                return;
            }

            BrowserOptions
                ?.PageNavigationCallback
                .Do(callback =>
                {
                    // The URI is parsed as relative or absolute; if it fails to parse, the
                    // navigation is cancelled without consulting the callback.
                    if (Uri.TryCreate(e.Uri, UriKind.RelativeOrAbsolute, out var requestedUri))
                    {
                        callback.PageNavigationRequested(requestedUri, out var result);
                        TraceInformation($"#{e.NavigationId} Page navigation is canceled = {!result}");
                        e.Cancel = !result;
                    }
                    else
                    {
                        TraceError($"#{e.NavigationId} Cannot parse URI on navigation starting event, cancel navigation. URI: {requestedUri}");
                        e.Cancel = true;
                    }
                });
        }

        /// <summary>
        /// Hook for derived classes; the Unloaded handler calls it before unsubscribing and
        /// aborting.
        /// </summary>
        protected virtual void OnExit()
        {
        }

        protected abstract void StartControlInitialization(Window parentWindow);

        protected abstract Option<CoreWebView2> GetCoreWebView2Optional();

        protected abstract CoreWebView2EnvironmentOptions GetEnvironmentOptions();

        protected abstract Task EnsureCoreWebView2CreatedAsync(CoreWebView2Environment environment, FrameworkElement webView2Fe);

        protected abstract CoreWebView2Controller GetCoreWebView2Controller();

        /// <summary>
        /// Receives the DPI factor and the text scale factor separately; how they combine into
        /// controller.RasterizationScale is up to the derived class.
        /// </summary>
        protected abstract void SetRasterizationScale(CoreWebView2Controller controller, double dpiScale, double textScale);

        protected virtual void OnCustomClickEvent()
        {
            TraceInformation("Send click statistics on document CustomClickEvent");
            _uiEventController.Value.SendClickStatistic(this);
        }

        /// <summary>
        /// Default allows both dimensions; overrides can build BrowserResizeParameters from the
        /// page's reported sizes and units.
        /// </summary>
        [Pure]
        protected virtual Task<BrowserResizeParameters> ShouldResize() => Task.FromResult(new BrowserResizeParameters());

        /// <summary>
        /// Returns ScriptNullResultStr without running anything when the view is missing or the
        /// browser crashed; otherwise it returns WebView2's JSON-encoded result, so strings arrive
        /// quoted.
        /// </summary>
        [Pure]
        protected Task<string> ExecuteScriptAsync(string script) => GetCoreWebView2OptionalSafe()
            .Match(
                () => Task.FromResult(ScriptNullResultStr),
                view2 => view2.ExecuteScriptAsync(script));

        /// <summary>
        /// Folds faults and unavailable views into ScriptNullResultStr, so callers compare against
        /// one value. A script that legitimately yields that same value is also traced as failed.
        /// canTraceScript=false replaces the script text in traces with "*hidden*".
        /// </summary>
        [Pure]
        protected Task<string> ExecuteScriptWithLogAndFailureCheckAsync(string script, bool canTraceScript = true)
        {
            var scriptForTraces = canTraceScript ? script : "*hidden*";
            TraceInformation($"Executing script \"{scriptForTraces}\"");
            return ExecuteScriptAsync(script).ContinueWith(task =>
            {
                TraceDebug($"Execution of script \"{scriptForTraces}\" finished.");
                var result = !task.IsFaulted && task.Result != ScriptNullResultStr
                    ? task.Result
                    : ScriptNullResultStr;
                if (result != ScriptNullResultStr)
                {
                    TraceInformation($"Execution of script \"{scriptForTraces}\" succeeded, result={result}");
                }
                else
                {
                    TraceError($"Execution of script \"{scriptForTraces}\" failed");
                }
                return result;
            });
        }

        /// <summary>
        /// Every assignment recomputes IsBusy, so the busy state follows navigation as well as
        /// external tasks.
        /// </summary>
        private bool IsNavigatingToContent
        {
            get => _isNavigatingToContent;
            set
            {
                TraceInformation($"{nameof(IsNavigatingToContent)} changed to {value}");
                _isNavigatingToContent = value;
                IsBusy = GetIsBusy();
            }
        }

        private bool HasRunningExternalTask
        {
            get => _hasRunningExternalTask;
            set
            {
                TraceInformation($"{nameof(HasRunningExternalTask)} changed to {value}");
                _hasRunningExternalTask = value;
                IsBusy = GetIsBusy();
            }
        }

        /// <summary>
        /// Busy while navigating to content or while the command handler reports a running task.
        /// </summary>
        private bool GetIsBusy()
        {
            return IsNavigatingToContent || HasRunningExternalTask;
        }

        /// <summary>
        /// Driven by the command handler's BuzyChanged event; page script can toggle the busy state
        /// through it.
        /// </summary>
        private void OnBuzyChanged(object sender, DataEventArgs<bool> e)
        {
            TraceInformation($"Content loading: {e.Value}");
            HasRunningExternalTask = e.Value;
        }

        /// <summary>
        /// Runs on every Loaded. Scaling and text-scale subscriptions pair with the Unloaded
        /// handler. Initialization starts only from NotReady, so if no parent window is found the
        /// control stays NotReady and tries again on the next Loaded. RegisterServices is repeated
        /// but guarded by `_isRegistered`.
        /// </summary>
        private void OnLoad(object sender, RoutedEventArgs e)
        {
            _isLoaded = true;
            ResizeControl();
            SubscribeToWindowDpiMonitoringServiceIfPossible();
            _scaleService.Value.ScaleFactorChanged += TextScaleFactorChanged;
            if (_state == State.NotReady)
            {
                Window parentWindow = Window.GetWindow(this);
                if (parentWindow == null)
                {
                    TraceError($"Could not get parent window, leave browser in {State.NotReady} state");
                    return;
                }
                // Subscribes to the disposition context before initialization, so disposing the
                // context disposes a control that is still initializing.
                SubscribeToDispositionContext();
                _state = State.Initializing;
                StartControlInitialization(parentWindow);
            }
            BrowserOptions.Optional().Do(RegisterServices);

            TraceInformation("Loaded");
        }

        /// <summary>
        /// Clears `_isLoaded` before Abort, so navigations that start after this are cancelled in
        /// NavigationStarting. Abort itself stops only an in-progress navigation in the Ready
        /// state.
        /// </summary>
        private void OnExit(object sender, RoutedEventArgs e)
        {
            OnExit();
            UnsubscribeFromWindowDpiMonitoringServiceIfPossible();
            _scaleService.Value.ScaleFactorChanged -= TextScaleFactorChanged;
            _isLoaded = false;
            Abort(sender, e);
            BrowserOptions.Optional().Do(UnregisterServices);
            ClearCurrentPageContentWebResponses();

            TraceInformation("Unloaded");
        }

        /// <summary>
        /// Subscribes through WeakEventHandler.Wrap, passing the lambda that removes the wrapper
        /// from the event.
        /// </summary>
        private void Subscribe(IBrowserOptions browserOptions)
        {
            browserOptions.SuppressScriptErrorsChanged += WeakEventHandler.Wrap(ScriptErrorsSuppressChanged,
                eh => browserOptions.SuppressScriptErrorsChanged -= eh);
        }

        private void ScriptErrorsSuppressChanged()
        {
            GetCoreWebView2OptionalSafe().Do(cwb2 => cwb2.Settings.AreDefaultScriptDialogsEnabled = !_browserOptions.Value.SuppressScriptErrors);
        }

        /// <summary>
        /// Queues one navigation, then adds one continuation that dequeues one URI after
        /// initialization. Before Ready, the queue is reset, so only the latest URI survives:
        /// requests A then B leave [B], the first continuation navigates to B, and the second finds
        /// the queue empty and warns. GetLeftPart(Path) drops the query and fragment only in
        /// traces; the full URI is navigated.
        /// </summary>
        private void QueueNavigation(Uri uri)
        {
            Guard.ArgumentIsNotNull(uri, nameof(uri));
            var requestedUriStr = uri.GetLeftPart(UriPartial.Path);
            TraceInformation("Adding navigation to " + requestedUriStr);
            lock (_navigationsQueueLocker)
            {
                if (_state != State.Ready)
                {
                    TraceInformation("Browser still initializing, recreate navigations list with " + requestedUriStr);
                    _navigationsQueue.Clear();
                    _navigationsQueue.Enqueue(uri);
                }
                else
                {
                    _navigationsQueue.Enqueue(uri);
                }
            }

            _initializationTcs
                .Task
                .ContinueOnUi(_ =>
                {
                    lock (_navigationsQueueLocker)
                    {
                        if (!_navigationsQueue.TryDequeue(out var navigationUri))
                        {
                            TraceWarning("Tried to start navigation but queue was empty");
                            return;
                        }

                        // Checked under the queue lock at dequeue time, so a control disposed
                        // while waiting for initialization does not start a navigation.
                        if (!IsDisposed())
                        {
                            TraceInformation("Start navigation to " + navigationUri.GetLeftPart(UriPartial.Path));
                            GetCoreWebView2OptionalSafe().Do(cwb2 => cwb2.Navigate(navigationUri.ToString()));
                        }
                        else
                        {
                            TraceInformation("Cancel navigation due to disposed browser");
                        }
                    }
                });
        }

        /// <summary>
        /// Registers three scripts that run on every new document. The first ignores missing
        /// host-object members and aliases window.external to the handler's sync proxy, the second
        /// posts CustomClickEventTag on each mouseup, and the third defines the common functions.
        /// The returned task completes when all three are registered.
        /// </summary>
        private Task AddDefaultScriptsToExecuteOnDocumentCreatedAsync(CoreWebView2 coreWebView2)
        {
            const string handlerInitializationScript = @"chrome.webview.hostObjects.options.ignoreMemberNotFoundError = true;
                window.external = chrome.webview.hostObjects.sync." + HostObjectName + ";";
            const string addUserEventListenersScript = @"document.addEventListener('mouseup', function (event)
{
    window.chrome.webview.postMessage(""" + CustomClickEventTag + @""");
});";
            return Task.WhenAll(
                coreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(handlerInitializationScript),
                coreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(addUserEventListenersScript),
                coreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(CommonScripts.GetCommonScriptsFunctionsAsJs()));
        }

        /// <summary>
        /// Enables custom script execution, if the options provide an executer, before marking the
        /// control Ready.
        /// </summary>
        private void InitializeScriptExecutionIfPossible()
        {
            void EnableCustomScriptExecution(CustomScriptsExecuter csm) => csm.EnableCustomScriptsExecution(this);
            (BrowserOptions?.CustomScriptsExecuter)?.Do(EnableCustomScriptExecution);
            SetReady();
        }

        /// <summary>
        /// From here, refresh commands reload, Abort can stop navigations, and QueueNavigation
        /// appends instead of replacing.
        /// </summary>
        private void SetReady()
        {
            TraceInformation("Ready");
            _shouldIgnoreRefresh = false;
            _state = State.Ready;
        }

        /// <summary>
        /// Waits for both the HTML fetch and the resize to finish, then on the UI thread updates
        /// busy state and navigation permission. It reports the current source and CanGoBack to the
        /// page callback; a missing view gives an empty source and CanGoBack false.
        /// </summary>
        private void CompleteSuccessfulNavigationAsync()
        {
            Task
                .WhenAll(GetCurrentHtmlAsync(), ResizeToContentAsync())
                .ContinueOnUi(() =>
                {
                    IsNavigatingToContent = AnyNavigationInProgress();
                    _isNavigationAllowed = AllowNavigation;
                    var coreWebView2 = GetCoreWebView2OptionalSafe();
                    var uriStr = coreWebView2.Lift(w => w.Source).GetStringOrEmpty();
                    var canGoBack = coreWebView2.LiftToNullable(w => w.CanGoBack) ?? false;
                    if (Uri.TryCreate(uriStr, UriKind.RelativeOrAbsolute, out var uri))
                    {
                        BrowserOptions?.PageLoadedCallback.Do(
                            callback => callback.PageLoadedSuccessfully(uri, canGoBack));
                    }
                    else
                    {
                        TraceError($"Failed to create URI from: {uriStr}");
                    }
                });
        }

        /// <summary>
        /// Runs ShouldResize and the width and height scripts at once; each result is stored
        /// through its own UI continuation, and the decision waits for all three. It skips when the
        /// parameters forbid resizing or a script returned ScriptNullResultStr. Values that fail to
        /// parse fall back to the current size, and non-positive values are ignored.
        /// </summary>
        private Task ResizeToContentAsync()
        {
            var coreWebView2MaybeNullIfCrashed = GetCoreWebView2OptionalSafe();

            if (!coreWebView2MaybeNullIfCrashed.HasValue)
            {
                TraceError("Can't resize content, corewebview2 is unavailable");
                return Task.CompletedTask;
            }

            var width = string.Empty;
            var height = string.Empty;
            BrowserResizeParameters browserResizeParameters = null;

            // Strips the JSON quotes and a trailing "px": a result of "\"1024.5px\"" becomes
            // "1024.5", which is later floored to 1024.
            string ScriptAnswerTransformer(string s) => string.IsNullOrEmpty(s) ? string.Empty : s.Trim('\"').TrimEnd("px");

            var shouldResizeTask = ShouldResize().ContinueOnUi(brp => browserResizeParameters = brp);
            var resizeByWidthTask = ExecuteScriptAsync(GetHtmlWidthScript).ContinueOnUi(w => width = ScriptAnswerTransformer(w));
            var resizeByHeightTask = ExecuteScriptAsync(GetHtmlHeightScript).ContinueOnUi(h => height = ScriptAnswerTransformer(h));

            return Task.WhenAll(shouldResizeTask, resizeByWidthTask, resizeByHeightTask).ContinueOnUi(() =>
            {
                // The parameters are null when the ShouldResize continuation never assigned them.
                if (browserResizeParameters == null || !browserResizeParameters.ShouldResize)
                {
                    TraceDebug($"Skipping resize to content, params=[{browserResizeParameters?.Dump() ?? "null"}]");
                    return;
                }

                if (width == ScriptNullResultStr || height == ScriptNullResultStr)
                {
                    TraceWarning("Cannot resize to content when corewebview2 not created or disposed");
                    return;
                }

                TraceDebug($"Computed HTML content size as string=[Width:{width} Height:{height}]");
                // Invariant culture, so a "." decimal separator parses the same on every system
                // locale.
                bool isParsed = double.TryParse(width, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var resultWidth);
                bool isParsedHeight = double.TryParse(height, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var resultHeight);
                resultWidth = isParsed ? Math.Floor(resultWidth) : Width;
                resultHeight = isParsedHeight ? Math.Floor(resultHeight) : Height;
                TraceDebug($"Computed HTML content size as double=[Width:{resultWidth} Height:{resultHeight}]");

                TraceDebug($"Before resize to content current browser control size=[Width:{Width} Height:{Height}]");

                // Manual has no case here, so content never changes a manually sized control.
                switch (ResizeMode)
                {
                    case SizeToContent.WidthAndHeight:
                        TryResizeControlWidthTo(resultWidth);
                        TryResizeControlHeightTo(resultHeight);
                        break;
                    case SizeToContent.Height:
                        TryResizeControlHeightTo(resultHeight);
                        break;
                    case SizeToContent.Width:
                        TryResizeControlWidthTo(resultWidth);
                        break;
                }

                TraceDebug($"After resize to content current browser control size=[Width:{Width} Height:{Height}]");
            });

            void TryResizeControlHeightTo(double value)
            {
                if (value > 0 && browserResizeParameters.ShouldResizeHeight)
                {
                    Height = value;
                }
            }

            void TryResizeControlWidthTo(double value)
            {
                if (value > 0 && browserResizeParameters.ShouldResizeWidth)
                {
                    Width = value;
                }
            }
        }

        /// <summary>
        /// Runs for every document, so each new page gets its body overflow hidden when scrollbars
        /// are disabled; the script result is not awaited.
        /// </summary>
        private void OnDOMContentLoaded(object sender, CoreWebView2DOMContentLoadedEventArgs e)
        {
            TraceDebug($"#{e.NavigationId} OnDOMContentLoaded called");

            if (sender is not CoreWebView2 coreWebView)
            {
                return;
            }

            if (!ScrollBarsEnabled)
            {
                coreWebView.ExecuteScriptAsync("document.querySelector('body').style.overflow='hidden'");
            }
        }

        private void OnContentLoading(object sender, CoreWebView2ContentLoadingEventArgs e)
        {
            TraceDebug($"#{e.NavigationId} OnContentLoading called");
        }

        /// <summary>
        /// Records the certificate failure under the request URI with status OK and the error text.
        /// Because of TryAdd, an earlier entry for that URI wins.
        /// </summary>
        private void OnServerCertificateErrorDetected(object sender, CoreWebView2ServerCertificateErrorDetectedEventArgs e)
        {
            _currentPageContentWebResponses.TryAdd(e.RequestUri, new ResponseState(HttpStatusCode.OK, e.ErrorStatus.ToString()));
            TraceError($"Certificate error, Error status: {e.ErrorStatus}");
        }

        /// <summary>
        /// Every message goes to the configured receiver first, then is checked for the click tag.
        /// </summary>
        private void OnWebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            TraceDebug($"OnWebMessageReceived, Source={e.Source}, JsonMessage={e.WebMessageAsJson}");
            Configuration?.WebMessageReciever?.Invoke(new WebMessage()
            {
                Source = e.Source,
                JsonMessage = e.WebMessageAsJson,
            });
            TryProcessWebMessageAsCustomClickEvent(e);
        }

        /// <summary>
        /// A string posted with postMessage arrives JSON-encoded with surrounding quotes, which
        /// must be trimmed before comparing with the tag.
        /// </summary>
        private void TryProcessWebMessageAsCustomClickEvent(CoreWebView2WebMessageReceivedEventArgs e)
        {
            var jsonMessageWithoutQuotes = e.WebMessageAsJson.Trim('\"');
            if (string.Equals(jsonMessageWithoutQuotes, CustomClickEventTag, StringComparison.OrdinalIgnoreCase))
            {
                TraceInformation($"Received string web message as {CustomClickEventTag}, raise event");
                OnCustomClickEvent();
            }
        }

        /// <summary>
        /// Only BrowserProcessExited marks the control as crashed; other failure kinds are traced,
        /// and they clear the flag.
        /// </summary>
        private void OnProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
        {
            _isCrashed = e.ProcessFailedKind == CoreWebView2ProcessFailedKind.BrowserProcessExited;
            TraceWarning($"OnProcessFailed, ProcessFailedKind={e.ProcessFailedKind}, Reason={e.Reason}" +
                $", ProcessDescription={e.ProcessDescription}" +
                $", ExitCode={e.ExitCode}");
        }

        /// <summary>
        /// Async void handler for every request. It publishes the request, answers disallowed
        /// schemes with 403 and records it, and lets the first applicable custom handler produce
        /// the response. Websocket requests that reach the end get 403. The websocket check also
        /// applies when the sender is not a CoreWebView2.
        /// </summary>
        private async void OnWebResourceRequested(object sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            TraceDebug($"OnWebResourceRequested, ResourceContext: {e.ResourceContext}, Request=[Uri:{e.Request?.Uri}, Method={e.Request?.Method}]" +
                $", RequestHeaders=[{(e.Request == null ? "NULL" : e.Request.Headers.Select(header => $"{header}").Dump(multiline: false))}]");

            if (sender is CoreWebView2 coreWebView)
            {
                var requestUri = new Uri(e.Request.Uri);
                _browserEvents.Value.NotifyWebResourceRequested(requestUri);

                if (!_uriSchemeVerifier.Value.IsSchemeAllowed(requestUri.Scheme))
                {
                    TraceWarning("OnWebResourceRequested, a request for insecure (http) resource detected. Will be cancelled.");
                    var statusCode = HttpStatusCode.Forbidden;
                    e.Response = coreWebView.Environment.CreateWebResourceResponse(null, (int)statusCode, "Forbidden", null);
                    AddOrUpdateCurrentPageContentWebResponse(e.Request.Uri, statusCode);
                    return;
                }

                if (BrowserOptions?.RequestResourceHandlers.HasValue ?? false)
                {
                    foreach (var handler in BrowserOptions.RequestResourceHandlers.Value)
                    {
                        if (handler.IsApplicable(requestUri))
                        {
                            // The deferral holds the request open across the awaits; disposing it
                            // after the response is assigned lets WebView2 continue with that
                            // response.
                            using (e.GetDeferral())
                            {
                                var request = new BrowserResourceRequest(e.Request.Content);
                                // The handler runs on the thread pool, and the response object is
                                // created back on the UI thread through Executers.InUiAsync.
                                var response = await Task.Run(() => handler.ProcessAsync(request));
                                await Executers.InUiAsync(() =>
                                {
                                    e.Response = coreWebView.Environment.CreateWebResourceResponse(response.Content,
                                        response.StatusCode, response.ReasonPhrase, response.Headers);
                                });
                            }

                            return;
                        }
                    }
                }
            }

            if (e.ResourceContext == CoreWebView2WebResourceContext.Websocket)
            {
                TraceWarning("OnWebResourceRequested, websocket request detected");
                // Cancel the request by answering it with a synthetic 403 response.
                e.Response = (sender as CoreWebView2)?.Environment.CreateWebResourceResponse(null, (int)HttpStatusCode.Forbidden, "Forbidden", null);
            }
        }

        /// <summary>
        /// Records the status per URL with first-wins semantics, so whichever of this event, the
        /// Forbidden path in OnWebResourceRequested or a certificate error arrives first for a URL
        /// is kept; a missing response is recorded as 306.
        /// </summary>
        private void OnWebResourceResponseReceived(object sender, CoreWebView2WebResourceResponseReceivedEventArgs e)
        {
            TraceDebug($"OnWebResourceResponseReceived, Request=[Uri:{e.Request.Uri}, Method={e.Request.Method}]" +
                $", Response=[ReasonPhrase: {e.Response?.ReasonPhrase}, StatusCode={e.Response?.StatusCode}]" +
                $", ResponseHeaders=[{(e.Response == null ? "NULL" : string.Join(",", e.Response.Headers.Select(h => h.ToString())))}]");

            var httpStatusCode = (HttpStatusCode) (e.Response?.StatusCode ?? 306);
            AddOrUpdateCurrentPageContentWebResponse(e.Request.Uri, httpStatusCode);
        }

        /// <summary>
        /// New windows never open inside WebView2: the request is always marked handled, and a
        /// parsable URI goes to the system's default browser without awaiting.
        /// </summary>
        private void OnNewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            TraceInformation("OnNewWindow, Uri = " + e.Uri);
            e.Handled = true;
            if (!Uri.TryCreate(e.Uri, UriKind.RelativeOrAbsolute, out var extUri))
            {
                TraceError("OnNewWindow, cannot create uri");
                return;
            }
            WebBrowserLauncher.OpenInDefaultBrowserAsync(e.Uri); // noawait
        }

        /// <summary>
        /// Adapter so the command handler's InvokeScript event reaches the public InvokeScript.
        /// </summary>
        private void InvokeScript(object sender, DataEventArgs<string> args)
        {
            InvokeScript(args.Value);
        }

        /// <summary>
        /// Reloads only after SetReady has run and while the state is Ready; earlier calls are
        /// traced and dropped.
        /// </summary>
        private void RefreshHtml(object o, EventArgs args)
        {
            TraceInformation("Refresh called");
            if (_shouldIgnoreRefresh)
            {
                TraceInformation("Refresh was ignored");
            }
            else if (_state != State.Ready)
            {
                TraceWarning($"Skip refresh, state={_state}");
            }
            else
            {
                SafeReload();
            }
        }

        /// <summary>
        /// Shared by the command handler's StopNavigation event and by unloading; it stops only a
        /// navigation in progress while Ready.
        /// </summary>
        private void Abort(object o, EventArgs args)
        {
            TraceInformation("Abort called");
            if (!IsNavigatingToContent || _state != State.Ready)
            {
                TraceWarning($"Skip abort, is navigating={IsNavigatingToContent}, state={_state}");
            }
            else
            {
                SafeAbort();
            }
        }

        private void SafeAbort()
        {
            DoAwareOfExceptions(() =>
                GetCoreWebView2OptionalSafe()
                .Do(cwb2 => cwb2.Stop())
                .Otherwise(() => TraceError("Cannot abort, CoreWebView2 is not create or disposed")), "Abort");
        }

        private void SafeReload()
        {
            DoAwareOfExceptions(() =>
                GetCoreWebView2OptionalSafe()
                .Do(cwb2 => cwb2.Reload())
                .Otherwise(() => TraceError("Cannot reload, CoreWebView2 is not create or disposed")), "Reload");
        }

        /// <summary>
        /// Uses browser history first: when the view can go back, it navigates back and sets Cancel
        /// to signal the back request was consumed. On the first page, or with no view, args is
        /// left untouched.
        /// </summary>
        private void GoBack(object sender, CancelEventArgs args)
        {
            TraceInformation("GoBack called");

            GetCoreWebView2OptionalSafe().Do(coreWebView2 =>
            {
                if (!coreWebView2.CanGoBack)
                {
                    TraceInformation("First page is shown. Retiring");
                    return;
                }

                TraceInformation("Shown previous page");
                coreWebView2.GoBack();
                args.Cancel = true;
            });
        }

        /// <summary>
        /// Disposed views and COM failures, direct or wrapped in InvalidOperationException, are
        /// only traced. Any other InvalidOperationException goes to Guard.Fail, and other exception
        /// types propagate.
        /// </summary>
        private void DoAwareOfExceptions(Action action, string actionName)
        {
            try
            {
                action();
            }
            catch (ObjectDisposedException)
            {
                TraceError($"Could not {actionName} in webview2 - it is disposed");
            }
            catch (InvalidOperationException ioe)
            {
                if (ioe.InnerException is COMException comException)
                {
                    TraceError($"Could not {actionName} in webview2 - COM error=0x{comException.ErrorCode:X8}");
                }
                else
                {
                    Guard.Fail($"Failed to {actionName} in CoreWebView2. Exception: {ioe}");
                }
            }
            catch (COMException comException)
            {
                TraceError($"Could not {actionName} in webview2 - COM error=0x{comException.ErrorCode:X8}");
            }
        }

        /// <summary>
        /// Idempotent through `_isRegistered`. Adding the host object waits for initialization,
        /// while the event subscriptions happen immediately; global credentials are set for a fixed
        /// URI when a credentials manager exists.
        /// </summary>
        private void RegisterServices(BrowserControlOptions options)
        {
            Guard.ArgumentIsNotNull(options, nameof(options));
            TraceInformation($"Register services {_isRegistered}");
            if (_isRegistered) return;
            _isRegistered = true;

            _initializationTcs.Task.ContinueOnUi(_ => GetCoreWebView2OptionalSafe().Do(cwb2 =>
            {
                cwb2.AddHostObjectToScript(HostObjectName, options.CommandHandler);
            }));
            options.CommandHandler.InvokeScript += InvokeScript;
            options.CommandHandler.RefreshPage += RefreshHtml;
            options.CommandHandler.BuzyChanged += OnBuzyChanged;
            options.CommandHandler.StopNavigation += Abort;
            options.NavigationService.Do(service => service.BackHandler += GoBack);
            options.CredentialsManager.Do(m => m.TrySetGlobalCredentials(new Uri("https://www.vendor.example")));
        }

        /// <summary>
        /// Removes the event subscriptions added in RegisterServices, guarded by the same flag.
        /// </summary>
        private void UnregisterServices(BrowserControlOptions options)
        {
            Guard.ArgumentIsNotNull(options, nameof(options));
            TraceInformation($"Unregister services {_isRegistered}");
            if (!_isRegistered) return;
            _isRegistered = false;

            options.CommandHandler.InvokeScript -= InvokeScript;
            options.CommandHandler.RefreshPage -= RefreshHtml;
            options.CommandHandler.BuzyChanged -= OnBuzyChanged;
            options.CommandHandler.StopNavigation -= Abort;
            options.NavigationService.Do(service => service.BackHandler -= GoBack);
        }

        /// <summary>
        /// Assigning a local value to a data-bound dependency property can replace the binding, so
        /// a bound width is left as is.
        /// </summary>
        private void SafeChangeWidth(double width)
        {
            if (BindingOperations.IsDataBound(this, WidthProperty))
            {
                TraceInformation("EdgeBrowserControl ResizeControl Width skipped, width is data bounded");
            }
            else
            {
                Width = width;
            }
        }

        private void SafeChangeHeight(double height)
        {
            if (BindingOperations.IsDataBound(this, HeightProperty))
            {
                TraceInformation("EdgeBrowserControl ResizeControl Height skipped, height is data bounded");
            }
            else
            {
                Height = height;
            }
        }

        /// <summary>
        /// Picks the ContentProvider page for the error. Ok returns with no change, and unlisted
        /// values throw. With no page configured, it recomputes busy state and stays on the current
        /// page. Otherwise it navigates after initialization, bypassing the navigation queue.
        /// </summary>
        private void ShowInternalErrorPage(StatusCodes.WebConnection error)
        {
            Uri? errorPage;
            switch (error)
            {
                case StatusCodes.WebConnection.Ok:
                    return;

                case StatusCodes.WebConnection.AuthenticationFailed:
                    errorPage = ContentProvider?.ProxyAuthorizationFailedUri;
                    break;

                case StatusCodes.WebConnection.UnsecuredConnection:
                    errorPage = ContentProvider?.NotSecureConnectionUrl;
                    break;

                case StatusCodes.WebConnection.SessionNotAvailable:
                case StatusCodes.WebConnection.ConnectionMissing:
                    errorPage = ContentProvider?.OfflineUri;
                    break;

                default:
                    throw new UnexpectedValueException(error);
            }

            if (errorPage == null)
            {
                IsNavigatingToContent = AnyNavigationInProgress();
                TraceInformation("There is no error page. Stay in place");
                return;
            }

            _initializationTcs
                .Task
                .ContinueOnUi(_ =>
                {
                    TraceInformation($"Navigate to error page {errorPage}");
                    GetCoreWebView2OptionalSafe().Do(cwb2 => cwb2.Navigate(errorPage.ToString()));
                });
        }

        /// <summary>
        /// Registered as the content provider's query getter. It returns null for a faulted or
        /// empty result, and otherwise the script result without its JSON quotes; a
        /// ScriptNullResultStr result passes through unchanged.
        /// </summary>
        private Task<string> GetCurrentHtmlContentQueryAsync()
        {
            return ExecuteScriptWithLogAndFailureCheckAsync(CommonScripts.getQuery(), true)
                .ContinueWith(queryTask =>
                {
                    return queryTask.IsFaulted || string.IsNullOrEmpty(queryTask.Result)
                        ? null
                        : queryTask.Result.Trim('\"');
                });
        }

        /// <summary>
        /// Points the WebView2 loader at the folder of the managed WebView2 assembly; the static
        /// flag makes later instances skip it.
        /// </summary>
        private void SetLoaderDllFolderPath()
        {
            if (_isDllLoaderPathSet)
            {
                return;
            }
            _isDllLoaderPathSet = true;

            var loaderDllPath = Path.GetDirectoryName(typeof(CoreWebView2Environment).Assembly.Location);
            CoreWebView2Environment.SetLoaderDllFolderPath(loaderDllPath);
        }

        /// <summary>
        /// Moves the Disposed subscription to the current context: no context leaves things as they
        /// are, the same context is skipped, and a different one replaces the old subscription.
        /// </summary>
        private void SubscribeToDispositionContext()
        {
            var newContext = DispositionContext.Get(this);
            if (newContext == null)
            {
                TraceWarning($"{nameof(FrameworkElementDispositionContext)} is not set. It might causes memory leak.");
                return;
            }

            if (_dispositionContext == newContext)
            {
                TraceInformation($"{nameof(FrameworkElementDispositionContext)} not changed, skipping subscription on dispose event.");
                return;
            }

            if (_dispositionContext != null)
            {
                TraceInformation($"{nameof(FrameworkElementDispositionContext)} was changed.");
                _dispositionContext.Disposed -= OnContextDisposed;
                _dispositionContext = null;
            }

            newContext.Disposed += OnContextDisposed;
            _dispositionContext = newContext;
        }

        /// <summary>
        /// Detaches before calling Dispose, so the context no longer references this control.
        /// </summary>
        private void OnContextDisposed(object sender, EventArgs e)
        {
            TraceInformation($"{nameof(OnContextDisposed)} called.");
            if (_dispositionContext != null)
            {
                _dispositionContext.Disposed -= OnContextDisposed;
                _dispositionContext = null;
            }
            Dispose();
        }

        /// <summary>
        /// Unsubscribes first so repeated calls, from OnLoad and from initialization, never add the
        /// handler twice. The service is fetched only while the field is null, so a later window
        /// change keeps the first window's service.
        /// </summary>
        private void SubscribeToWindowDpiMonitoringServiceIfPossible()
        {
            UnsubscribeFromWindowDpiMonitoringServiceIfPossible();
            var parentWindow = Window.GetWindow(this);
            if (_dpiMonitorService == null && parentWindow != null)
            {
                _dpiMonitorService = WindowScreenMonitoringService.GetInstance(parentWindow);
            }
            if (_dpiMonitorService != null)
            {
                _dpiMonitorService.WindowDpiChanged += OnWindowDpiChanged;
            }
        }

        private void UnsubscribeFromWindowDpiMonitoringServiceIfPossible()
        {
            if (_dpiMonitorService != null)
            {
                _dpiMonitorService.WindowDpiChanged -= OnWindowDpiChanged;
            }
        }

        private void OnWindowDpiChanged(WindowScreenMonitoringService sender, DpiChangedEventArguments args)
        {
            UpdateScale();
        }

        private void TextScaleFactorChanged(ITextScaleService sender, TextScaleChangedEventArgs e)
        {
            UpdateScale();
        }

        /// <summary>
        /// Posted to the UI thread, and a no-op while no core view exists; both DPI and text scale
        /// changes funnel here.
        /// </summary>
        private void UpdateScale()
        {
            Executers.InUiAsync(() =>
            {
                GetCoreWebView2Optional().Do(_ =>
                {
                    var dpiScaleFactor = GetDpiScaleFactor();
                    var textScaleFactor = GetTextScaleFactor();
                    var controller = GetCoreWebView2Controller();
                    TraceInformation($"Update scale: DPI scale={dpiScaleFactor}, Text scale={textScaleFactor}");
                    SetRasterizationScale(controller, dpiScaleFactor, textScaleFactor);
                    TraceDebug($"Update scale: Resulting RasterizationScale={controller.RasterizationScale}");
                });
            });
        }

        /// <summary>
        /// Uses only the horizontal DPI, falling back to system DPI when there is no monitor
        /// service; if DefaultDpi is 96 wide, a window at 144 gives 1.5.
        /// </summary>
        private double GetDpiScaleFactor()
        {
            Dpi dpi = (_dpiMonitorService?.WindowDpi) ?? WindowScreenMonitoringService.SystemDpi;

            return dpi.X / WindowScreenMonitoringService.DefaultDpi.X;
        }

        private double GetTextScaleFactor()
        {
            return _scaleService.Value.ScaleFactor;
        }
        
        /// <summary>
        /// Exceptions are traced and suppressed, so a missing controller does not abort the rest of
        /// initialization.
        /// </summary>
        private void UnsetShouldDetectMonitorScaleChanges()
        {
            try
            {
                GetCoreWebView2Controller().ShouldDetectMonitorScaleChanges = false;
            }
            catch (Exception exception)
            {
                exception.TraceExceptionSuppressed();
            }
        }

        [Pure]
        protected bool IsDisposed() => _isDisposing != 0;

        private Option<CoreWebView2> GetCoreWebView2OptionalSafe() => _isCrashed ? Option<CoreWebView2>.None : GetCoreWebView2Optional();

        /// <summary>
        /// The indexer overwrites, so a repeated id keeps only its latest URI.
        /// </summary>
        private void AddActiveNavigation(ulong id, string uri)
        {
            TraceDebug($"#{id} Add navigation to observation list, URI={uri}");
            _activeNavigations[id] = uri;
        }

        private void RemoveActiveNavigation(ulong id)
        {
            TraceDebug($"#{id} Remove navigation from observation list");
            if (!_activeNavigations.Remove(id))
            {
                TraceDebug($"#{id} Navigation already removed from observation list");
            }
        }

        private int ActiveNavigations => _activeNavigations.Count;

        [Pure]
        private bool AnyNavigationInProgress() => ActiveNavigations > 0;

        /// <summary>
        /// Despite its name, this keeps the first status stored for a URL; later calls for the same
        /// URL leave it unchanged. Null or whitespace URLs fail the guard.
        /// </summary>
        private void AddOrUpdateCurrentPageContentWebResponse(string url, HttpStatusCode statusCode)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(url, nameof(url));
            _currentPageContentWebResponses.TryAdd(url, new ResponseState(statusCode, null));
            TraceInformation($"An URL = {url} was requested, and the server response HTTP status code = {statusCode}.");
        }

        private void ClearCurrentPageContentWebResponses() => _currentPageContentWebResponses.Clear();

        /// <summary>
        /// Credential and cancellation errors map to Ok, so they show no error page; a proxy
        /// authentication error maps to AuthenticationFailed. Statuses not listed here throw.
        /// </summary>
        private static StatusCodes.WebConnection MapToWebConnectionStatusCodes(CoreWebView2WebErrorStatus webErrorStatus)
        {
            switch (webErrorStatus)
            {
                // ConnectionMissing and SessionNotAvailable both lead ShowInternalErrorPage to
                // OfflineUri.
                case CoreWebView2WebErrorStatus.Disconnected:
                    return StatusCodes.WebConnection.ConnectionMissing;
                // Certificate failures become UnsecuredConnection, which ShowInternalErrorPage
                // sends to NotSecureConnectionUrl.
                case CoreWebView2WebErrorStatus.CertificateCommonNameIsIncorrect:
                case CoreWebView2WebErrorStatus.CertificateExpired:
                case CoreWebView2WebErrorStatus.ClientCertificateContainsErrors:
                case CoreWebView2WebErrorStatus.CertificateRevoked:
                case CoreWebView2WebErrorStatus.CertificateIsInvalid:
                    return StatusCodes.WebConnection.UnsecuredConnection;
                case CoreWebView2WebErrorStatus.Unknown:
                case CoreWebView2WebErrorStatus.ServerUnreachable:
                case CoreWebView2WebErrorStatus.Timeout:
                case CoreWebView2WebErrorStatus.ErrorHttpInvalidServerResponse:
                case CoreWebView2WebErrorStatus.ConnectionAborted:
                case CoreWebView2WebErrorStatus.ConnectionReset:
                case CoreWebView2WebErrorStatus.CannotConnect:
                case CoreWebView2WebErrorStatus.HostNameNotResolved:
                case CoreWebView2WebErrorStatus.RedirectFailed:
                case CoreWebView2WebErrorStatus.UnexpectedError:
                    return StatusCodes.WebConnection.SessionNotAvailable;
                case CoreWebView2WebErrorStatus.OperationCanceled:
                case CoreWebView2WebErrorStatus.ValidAuthenticationCredentialsRequired:
                    return StatusCodes.WebConnection.Ok;
                case CoreWebView2WebErrorStatus.ValidProxyAuthenticationRequired:
                    return StatusCodes.WebConnection.AuthenticationFailed;
                default:
                    throw new UnexpectedValueException(webErrorStatus, $"Cannot map webview2 {nameof(webErrorStatus)} to product webconnection status", nameof(webErrorStatus));
            }
        }
    }
}
