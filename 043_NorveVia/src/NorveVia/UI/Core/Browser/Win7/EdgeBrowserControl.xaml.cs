/*
 * Hosts a WPF WebView2 browser on top of the shared EdgeBrowserControlCommon base and supplies the
 * WPF-specific steps the base calls: environment options, core creation, controller lookup,
 * rasterization scale, resize probing and teardown. StartControlInitialization attaches
 * initialization and navigation handlers to the XAML-declared WebBrowser element before starting
 * initialization. OnCoreWebView2InitializationCompleted then passes the result back through
 * CompleteWebView2Initialization, which shows the element on success. An ancestor
 * NotificationLayer, if one exists, hides the control while it is modal. Disposal runs at most
 * once, guarded by an interlocked flag, and waits for the base's initialization task before
 * tearing the WebView2 down.
 */
using System;
using System.Windows;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System.Windows.Controls;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.Guards;
using System.Threading.Tasks;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.UiKit.Localization;
using System.Reflection;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.UiKit.Notifications;
using NorveVia.UI.Framework.Eka.Optional;
using System.Threading;

namespace NorveVia.UI.Core.Browser.Win7
{
    using NorveVia.UI.Framework.Eka.Optional;

    public sealed partial class EdgeBrowserControl : EdgeBrowserControlCommon
    {
        /// <summary>
        /// Null until Warmup or StartControlInitialization assigns it, and set back to null by the
        /// deferred dispose; GetCoreWebView2Optional relies on that null to detect disposal.
        /// </summary>
        private Microsoft.Web.WebView2.Wpf.WebView2 _webView2Control;
        private NotificationLayer _notification;

        public EdgeBrowserControl() : this(null)
        { }
        public EdgeBrowserControl(EdgeBrowserConfiguration configuration) : base(configuration)
        {
            TraceInformation("Creating new Win7 EdgeBrowserControl");
            InitializeComponent();
        }

        /// <summary>
        /// Blocks the calling thread until an environment is created for the provider's WebView2
        /// path and profile folder; the created environment is not kept.
        /// </summary>
        public override void Warmup()
        {
            TraceInformation("Starting Warmup");
            _webView2Control = WebBrowser;

            var environmentTask = CoreWebView2Environment.CreateAsync(_browserInformationProvider.Value.WebView2Path,_browserInformationProvider.Value.GetProfileFolder());
            // Wait() blocks synchronously, so a creation failure surfaces here as an
            // AggregateException.
            environmentTask.Wait();
            TraceInformation("Finishing Warmup");
        }

        protected override void StartControlInitialization(Window parentWindow)
        {
            Guard.ArgumentIsNotNull(parentWindow, nameof(parentWindow));

            _webView2Control = WebBrowser;
            // Handlers are attached before InitializeWebView so the completion and first
            // navigation events cannot fire unobserved.
            _webView2Control.CoreWebView2InitializationCompleted += OnCoreWebView2InitializationCompleted;
            _webView2Control.NavigationStarting += NavigationStarting;
            _webView2Control.NavigationCompleted += HandleNavigation;

            InitializeWebView(WebBrowser);
            // Searches the visual ancestors and yields null when no NotificationLayer encloses the
            // browser, in which case modal changes are ignored.
            _notification = WebBrowser.FindVisualParent<NotificationLayer>();
            if (_notification != null)
            {
                _notification.IsModalStateChanged += IsModalStateChangedHandler;
            }
        }

        protected override void DisposeWebView2Control()
        {
            void DisposeWebView2Control()
            {
                TraceInformation("Start WebView2 control dispose");
                _webView2Control.CoreWebView2InitializationCompleted -= OnCoreWebView2InitializationCompleted;
                _webView2Control.Dispose();
                _webView2Control = null;
                TraceInformation("WebView2 control disposed");
            }

            // Atomically changes _isDisposing from 0 to 1. Only the first caller sees 0 and
            // continues, and every later call returns here. The flag stays set even when the
            // control was never initialized.
            var isAlreadyDisposing = Interlocked.CompareExchange(ref _isDisposing, 1, 0) == 1;
            if (isAlreadyDisposing)
            {
                TraceInformation("WebView2 control was already disposed");
                return;
            }

            if (_webView2Control == null)
            {
                TraceInformation("WebView2 control was not initialized");
                return;
            }

            TraceInformation("WebView2 control started initialization or initialized, schedule dispose");

            // Navigation handlers are removed at once, but the initialization-completed handler
            // stays attached until the deferred local dispose runs.
            _webView2Control.NavigationStarting -= NavigationStarting;
            _webView2Control.NavigationCompleted -= HandleNavigation;
            if (_notification != null)
            {
                _notification.IsModalStateChanged -= IsModalStateChangedHandler;
            }

            // no more js can be executed after this point
            BrowserOptions?.CustomScriptsExecuter.Do(csm => csm.DisableCustomScriptsExecution());
            // Runs the local dispose on the UI thread after the initialization task completes, so
            // the WebView2 is not disposed while core creation is still pending.
            _initializationTcs.Task.ContinueOnUi(DisposeWebView2Control);
        }

        protected override Task EnsureCoreWebView2CreatedAsync(CoreWebView2Environment environment, FrameworkElement webView2Fe)
        {
             var wbInstance = ConvertToWebView2Browser(webView2Fe);
             return wbInstance.EnsureCoreWebView2Async(environment);
        }

        private Microsoft.Web.WebView2.Wpf.WebView2 ConvertToWebView2Browser(object webView2Fe)
        {
            // Throws when the element is not a WPF WebView2, so the base can pass any
            // FrameworkElement.
            return Guard.EnsureArgumentIsInstanceOfType<Microsoft.Web.WebView2.Wpf.WebView2>(webView2Fe, nameof(webView2Fe));
        }

        protected override CoreWebView2EnvironmentOptions GetEnvironmentOptions()
        {
            // ExclusiveUserDataFolderAccess stops other processes from sharing this user data
            // folder while it is in use. Language takes the format culture name, for example
            // "de-DE".
            return new CoreWebView2EnvironmentOptions(BrowserAdditionalExecuteArguments)
            {
                ExclusiveUserDataFolderAccess = true,
                Language = LocalizationManager.FormatCulture.CultureInfo.Name
            };
        }

        protected override void CompleteWebView2Initialization(CoreWebView2 coreWebView2, CoreWebView2InitializationCompletedEventArgs eventArgs)
        {
            base.CompleteWebView2Initialization(coreWebView2, eventArgs);
            if (eventArgs.IsSuccess)
            {
                WebBrowser.Visibility = Visibility.Visible;
            }
        }

        protected override void HandleNavigation(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            base.HandleNavigation(sender, e);
            if (e.IsSuccess)
            {
                WebBrowser.Focus();
            }
        }

        /// <summary>
        /// Sends four style queries without awaiting between them. Each result is written to its
        /// local on the UI thread. After all four tasks finish, the parameters are built
        /// synchronously on the UI thread from whatever values the locals hold.
        /// </summary>
        protected override Task<BrowserResizeParameters> ShouldResize()
        {
            string styleWidth = String.Empty;
            string styleHeight = String.Empty;
            string styleWidthUnit = String.Empty;
            string styleHeightUnit = String.Empty;

            var widthRequestTask = ExecuteScriptAsync(GetHtmlWidthValueInStyleScript)
                                   .ContinueOnUi(w => styleWidth = w);
            var heightRequestTask = ExecuteScriptAsync(GetHtmlHeightValueInStyleScript)
                                    .ContinueOnUi(h => styleHeight = h);
            var widthUnitRequestTask = ExecuteScriptAsync(GetHtmlWidthUnitInStyleScript)
                                       .ContinueOnUi(w => styleWidthUnit = w);
            var heightUnitRequestTask = ExecuteScriptAsync(GetHtmlHeightUnitInStyleScript)
                                        .ContinueOnUi(h => styleHeightUnit = h);

            return Task.WhenAll(widthRequestTask, heightRequestTask, widthUnitRequestTask, heightUnitRequestTask)
                       .ContinueWith(e => Executers.InUiSync(() => new BrowserResizeParameters(styleWidth, styleWidthUnit, styleHeight, styleHeightUnit, Tracer)));
        }

        /// <summary>
        /// Logs the current stack trace and returns None once the control has been disposed, so
        /// callers can tell a torn-down browser apart from a failure.
        /// </summary>
        protected override Option<CoreWebView2> GetCoreWebView2Optional()
        {
            if (_webView2Control == null)
            {
                TraceError($"Can't get CoreWebView2, control is disposed. StackTrace:\n{Environment.StackTrace}");
                return Option<CoreWebView2>.None;
            }

            return Option.FromReference(_webView2Control.CoreWebView2);
        }

        protected override CoreWebView2Controller GetCoreWebView2Controller()
        {
            // Reads the non-public instance property CoreWebView2Controller by reflection.
            // EnsureIsNotNull throws if the WebView2 type has no such property.
            var coreWebView2ControllerProp = Guard.EnsureIsNotNull(WebBrowser.GetType().GetProperty("CoreWebView2Controller", BindingFlags.Instance | BindingFlags.NonPublic));
            return Guard.EnsureIsInstanceOfType<CoreWebView2Controller>(coreWebView2ControllerProp.GetValue(WebBrowser, null));
        }

        protected override void SetRasterizationScale(CoreWebView2Controller controller, double dpiScale, double textScale)
        {
            // Both factors multiply: a dpi scale of 1.5 and a text scale of 1.25 give a
            // RasterizationScale of 1.875.
            var rasterizationScale = dpiScale * textScale;
            TraceInformation($"Set DPI scale and text scale multiplication [{rasterizationScale}] as RasterizationScale");
            controller.RasterizationScale = rasterizationScale;
        }

        protected override void OnCustomClickEvent()
        {
            base.OnCustomClickEvent();

            // GetWindow returns null when the control is not hosted in a Window, and only an error
            // is traced in that case.
            var window = Window.GetWindow(this);
            if (window != null)
            {
                window.BringToTopViaSwitchTopmost();
            }
            else
            {
                TraceError($"Bring window with browser to top failed, cannot find parent window");
            }
        }

        private void IsModalStateChangedHandler(object sender, RoutedEventArgs e)
        {
            if (_notification == null)
            {
                return;
            }

            // Collapses the browser while the notification layer is modal and shows it again
            // afterwards.
            Visibility = _notification.IsModalState ? Visibility.Collapsed : Visibility.Visible;
        }

        private void OnCoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // Ignores a completion that arrives after disposal has begun, because the base state
            // may already be torn down.
            if (IsDisposed())
            {
                return;
            }

            CompleteWebView2Initialization(ConvertToWebView2Browser(sender).CoreWebView2, e);
        }
    }
}
