/*
 * Hosts a WebView2 composition browser in a WPF control and adjusts its behaviour by reflecting on
 * the control's private members. The constructor replaces the control's own Loaded and SizeChanged
 * handlers with filtering wrappers, and it ties visibility changes to restarting or stopping the
 * control's capture session. StartControlInitialization stores the parent window, applies an
 * optional FPS divider, subscribes to WebView2 and window events, then starts initialization. Once
 * the shared initialization task completes, finalizers of the browser and its D3D image are
 * suppressed. Disposal runs at most once, waits for that same task before running on the UI
 * thread, and window closing is postponed while the task is pending.
 */
namespace NorveVia.UI.Core.Browser.Win10
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Threading;
    using NorveVia.UI.Core.Browser;
    using NorveVia.UI.Core.Browser.ControlOptions;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Extensions.Exceptions;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Framework.UiKit.Localization;
    using Microsoft.Web.WebView2.Core;
    using Microsoft.Web.WebView2.Wpf;
    public sealed partial class EdgeBrowserControl : EdgeBrowserControlCommon
    {
        /// <summary>
        /// Assigned from WebBrowser in Warmup and StartControlInitialization. It is set to null
        /// after disposal, and GetCoreWebView2Optional and DisposeWebView2Control both treat null
        /// as "not available".
        /// </summary>
        private IWebView2 _webView2Control;
        /// <summary>
        /// Captured at initialization. Its StateChanged and Closing subscriptions are removed
        /// during disposal only when it is non-null.
        /// </summary>
        private Window _parentWindow;

        /// <summary>
        /// Browser absent parameterless constructor
        /// </summary>
        public EdgeBrowserControl() : this(null)
        {
        }

        /// <summary>
        /// Lets SetRasterizationScale write the controller's RasterizationScale only on its first
        /// call; later DPI values are ignored.
        /// </summary>
        private bool _isRasterizationScaleSet = false;
        /// <summary>
        /// Resolved from the service locator while fields are initialized, so the service must be
        /// registered before any instance is constructed.
        /// </summary>
        private readonly ICoreBrowserEnvironment _environment = ServiceLocator.GetService<ICoreBrowserEnvironment>();

        /// <summary> Main constructor </summary>
        /// <param name="configuration">EdgeBrowserConfiguration</param>
        public EdgeBrowserControl(EdgeBrowserConfiguration configuration) : base(configuration)
        {
            TraceInformation("Creating new Win10 EdgeBrowserControl");

            InitializeComponent();

            // Both helpers reflect on WebBrowser. If a lookup fails, the helper traces the
            // suppressed exception and leaves the control's original handler subscribed.
            SetCustomSubscriptionToLoadedEventForWebView2CompositionControl();
            SetCustomSubscriptionToSizeChangedEventForWebView2CompositionControl();
            // Showing the control restarts the capture session and hiding it stops the session.
            // The minimize handling in OnParentWindowStateChanged relies on this path.
            IsVisibleChanged += VisibleChanged;
        }

        public override void Warmup()
        {
            this.TraceInformation("Starting Warmup");

            this._webView2Control = this.WebBrowser as IWebView2;
            // Passes null options, so the warmed-up environment uses default settings rather than
            // GetEnvironmentOptions. The created environment is not stored.
            var task = CoreWebView2Environment.CreateAsync(
                this._browserInformationProvider.Value.WebView2Path,
                this._browserInformationProvider.Value.GetProfileFolder(),
                null);
            // Blocks the calling thread until creation finishes; a failure surfaces here as an
            // AggregateException.
            task.Wait();

            this.TraceInformation("Finishing Warmup");
        }

        protected override void StartControlInitialization(Window parentWindow)
        {
            // A null window throws here, before any field other than the window is set or any
            // event is subscribed.
            this._parentWindow = parentWindow.EnsureArgumentIsNotNull(parameterName: "parentWindow");
            this._webView2Control = this.WebBrowser as IWebView2;
            // The divider is applied only when the environment supplies one, and it is set before
            // WebView2 initialization begins.
            if (this._environment.CustomFpsDivider is int custumDivider)
            {
                SetDivider(custumDivider);
            }

            // These handlers are attached before InitializeWebView, so a completion raised during
            // that call still reaches them.
            this._webView2Control.CoreWebView2InitializationCompleted += this.OnCoreWebView2InitializationCompleted;
            this._webView2Control.NavigationStarting += this.NavigationStarting;
            this._webView2Control.NavigationCompleted += this.HandleNavigation;

            this.InitializeWebView(this.WebBrowser);
            this._parentWindow.StateChanged += this.OnParentWindowStateChanged;
            this._parentWindow.Closing += this.OnParentWindowClosing;
            // No continuation options filter this continuation, so finalizers are suppressed
            // whether initialization succeeds, faults or is cancelled.
            this._initializationTcs.Task.ContinueWith(_ => this.SuppressBrowserFinalizers(this.WebBrowser));
        }

        protected override void DisposeWebView2Control()
        {
            // CompareExchange writes 1 only when the flag is 0 and returns the previous value. A
            // second or concurrent call therefore sees 1 and returns, and the flag stays set even
            // when the null check below exits early.
            if (Interlocked.CompareExchange(ref this._isDisposing, 1, 0) == 1)
            {
                this.TraceInformation("WebView2 control was already disposed");
                return;
            }

            // This is null when initialization never started, or when an earlier disposal already
            // cleared it.
            if (this._webView2Control is null)
            {
                this.TraceInformation("WebView2 control was not initialized");
                return;
            }

            this.TraceInformation("WebView2 control started initialization or initialized, schedule dispose");
            // Only the navigation handlers are removed now. The initialization-completed handler
            // stays attached until the deferred Dispose runs, and it exits early once IsDisposed
            // is true.
            this._webView2Control.NavigationStarting -= this.NavigationStarting;
            this._webView2Control.NavigationCompleted -= this.HandleNavigation;

            if (this._parentWindow != null)
            {
                this._parentWindow.StateChanged -= this.OnParentWindowStateChanged;
                this._parentWindow.Closing -= this.OnParentWindowClosing;
            }

            // Does nothing when there are no BrowserOptions or no script executer.
            this.BrowserOptions?.CustomScriptsExecuter.Do(csm => csm.DisableCustomScriptsExecution());

            // Defers teardown until the initialization task completes, then runs Dispose on the UI
            // thread at Normal priority, so the control is never disposed while initialization is
            // still in progress.
            this._initializationTcs.Task.ContinueOnUi(
                Dispose,
                priority: DispatcherPriority.Normal);
            void Dispose()
            {
                this.TraceInformation("Start WebView2 control dispose");

                this._webView2Control.CoreWebView2InitializationCompleted -= this.OnCoreWebView2InitializationCompleted;
                // Clears the D3D image's device reference before the control's own Dispose runs.
                this.FixWebViewDispose(this._webView2Control);

                this._webView2Control.Dispose();
                // Clearing the field marks the control as disposed for GetCoreWebView2Optional.
                this._webView2Control = null;
                this.TraceInformation("WebView2 control disposed");
            }
        }

        protected override Task EnsureCoreWebView2CreatedAsync(CoreWebView2Environment environment, FrameworkElement webView2Fe)
        {
            // Any element that is not an IWebView2 makes the guard throw instead of returning a
            // faulted task.
            var webView2Control = this.ConvertToWebView2Browser(webView2Fe);
            return webView2Control.EnsureCoreWebView2Async(environment);
        }
        protected override CoreWebView2EnvironmentOptions GetEnvironmentOptions()
        {
            // Turns off browser extensions, requests exclusive access to the user data folder, and
            // sets the language to the format culture's name, for example "de-DE".
            return new CoreWebView2EnvironmentOptions(this.BrowserAdditionalExecuteArguments)
            {
                AreBrowserExtensionsEnabled = false,
                ExclusiveUserDataFolderAccess = true,
                Language = LocalizationManager.FormatCulture.CultureInfo.Name
            };
        }

        protected override void CompleteWebView2Initialization(CoreWebView2 coreWebView2, CoreWebView2InitializationCompletedEventArgs eventArgs)
        {
            base.CompleteWebView2Initialization(coreWebView2, eventArgs);

            // On failure the element keeps the visibility it already had.
            if (eventArgs.IsSuccess)
            {
                this.WebBrowser.Visibility = Visibility.Visible;
            }
        }

        protected override void HandleNavigation(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            base.HandleNavigation(sender, e);

            // Keyboard focus moves to the browser only after a navigation succeeds.
            if (e.IsSuccess)
            {
                this.WebBrowser.Focus();
            }
        }

        protected override Option<CoreWebView2> GetCoreWebView2Optional()
        {
            // Returns None instead of throwing, and logs the stack trace so the late caller can be
            // found.
            if (this._webView2Control == null)
            {
                this.TraceError($"Can't get CoreWebView2, control is disposed. StackTrace:\n{Environment.StackTrace}");
                return Option<CoreWebView2>.None;
            }

            // The control's CoreWebView2 is null until initialization completes, and it is wrapped
            // as it stands.
            return Option.FromReference(this._webView2Control.CoreWebView2);
        }

        protected override CoreWebView2Controller GetCoreWebView2Controller()
        {
            // Reaches the controller through the private m_webview2Base field and then its
            // non-public CoreWebView2Controller property. Each guard throws when a member is
            // missing or a value is null or of the wrong type, so this method never returns null.
            var webView2BaseField = this.WebBrowser.GetType()
                .GetField("m_webview2Base", BindingFlags.Instance | BindingFlags.NonPublic)
                .EnsureIsNotNull();
            var webView2Base = webView2BaseField.GetValue(this.WebBrowser)
                .EnsureIsNotNull();
            var coreWebView2ControllerProp = webView2Base.GetType()
                .GetProperty("CoreWebView2Controller", BindingFlags.Instance | BindingFlags.NonPublic)
                .EnsureIsNotNull();
            var coreWebView2Controller = coreWebView2ControllerProp.GetValue(webView2Base, null)
                .EnsureIsInstanceOfType<CoreWebView2Controller>();

            return coreWebView2Controller;
        }

        protected override void SetRasterizationScale(CoreWebView2Controller controller, double dpiScale, double textScale)
        {
            // For example, a first call with dpiScale 1.5 sets 1.5, and a later call with 2.0
            // leaves it at 1.5.
            if (!this._isRasterizationScaleSet)
            {
                this.TraceInformation("Set current DPI scale as RasterizationScale once");
                this._isRasterizationScaleSet = true;
                controller.RasterizationScale = dpiScale;
            }
        }

        /// <summary>
        /// Removes two handlers that the browser registered with the dispatcher and the static
        /// RenderCapability.TierChanged event. Otherwise those event sources would keep referencing
        /// the browser and its D3D image.
        /// </summary>
        protected override void OnExit()
        {
            this.UnsubscribeFromShutdownFinished();
            this.UnsubscribeFromRenderCapabilityChanged();
        }

        private void FixWebViewDispose(IWebView2 webView)
        {
            try
            {
                // Looks up the field on WebView2CompositionControl but reads it from the passed
                // instance. The null-conditional covers the case where the field is missing.
                var d3DImageField = typeof(WebView2CompositionControl).GetField("_d3dImage", BindingFlags.Instance | BindingFlags.NonPublic);
                var d3DImage = d3DImageField?.GetValue(webView);
                if (d3DImage == null)
                {
                    return;
                }

                var deviceField = d3DImage.GetType().GetField("_device", BindingFlags.Instance | BindingFlags.NonPublic);
                // Any failure in these steps is caught and logged at information level, so it
                // never blocks the rest of Dispose.
                deviceField?.SetValue(d3DImage, null);

            }
            catch (Exception ex)
            {
                this.TraceInformation($"Failed to suppress finalizing GraphicsItemD3DImage: {ex.Message}");
            }
        }

        private void SuppressBrowserFinalizers(IWebView2 webView)
        {
            this.TraceInformation("Suppression of browser finalizers");
            if (webView is null)
            {
                this.TraceInformation("Browser is not loaded, suppression of finalization is impossible");
                return;
            }

            // The lookup uses the runtime type and yields null when the field is missing or not
            // yet set.
            var d3dImage = webView.GetType().GetField("_d3dImage", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(webView);

            // After this, the GC will not call finalizers for these objects, so releasing their
            // resources depends on DisposeWebView2Control.
            GC.SuppressFinalize(webView);
            if (d3dImage != null)
            {
                GC.SuppressFinalize(d3dImage);
            }
        }

        private void VisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var isvisible = (bool)e.NewValue;
            this.TraceInformation($"Visible change to: {isvisible}");
            if (isvisible)
            {
                this.RestartCaptureSession();
            }
            else
            {
                this.StopCaptureSession();
            }
        }

        private void RestartCaptureSession()
        {
            try
            {
                this.TraceInformation("Restart capture session");

                // Calls the control's original private SizeChanged handler directly, which
                // bypasses the zero-size filter installed in the constructor. Both arguments are
                // null, so this relies on that handler tolerating a null sender and null event
                // args.
                var sizeChangedMethod = this.WebBrowser.GetType().GetMethod("WebView2CompositionControl_SizeChanged", BindingFlags.NonPublic | BindingFlags.Instance);
                if (sizeChangedMethod == null)
                {
                    this.TraceError($"Method is not found");
                    return;
                }
                sizeChangedMethod.Invoke(this.WebBrowser, new object[2]);

                this.TraceInformation("Capture session is restarted");
            }
            catch (Exception ex)
            {
                ex.TraceExceptionSuppressed();
            }
        }

        private void StopCaptureSession()
        {
            try
            {
                this.TraceInformation("ResetState of d3dImage");

                // If the field is missing, d3dImageField is null and GetValue throws. The catch
                // below traces and suppresses that exception.
                var d3dImageField = this.WebBrowser.GetType().GetField("_d3dImage", BindingFlags.NonPublic | BindingFlags.Instance);
                var d3dImage = d3dImageField.GetValue(this.WebBrowser);
                if (d3dImage == null)
                {
                    this.TraceWarning("d3dImage is not initialized");
                    return;
                }

                var resetStateMethod = d3dImage.GetType().GetMethod("ResetState", BindingFlags.Instance | BindingFlags.NonPublic);
                if (resetStateMethod == null)
                {
                    this.TraceError($"ResetState method is not found");
                    return;
                }
                // ResetState takes no parameters, so it is invoked with an empty argument array.
                resetStateMethod.Invoke(d3dImage, Array.Empty<object>());

                this.TraceInformation("State of d3dImage is resetted");
            }
            catch (Exception ex)
            {
                ex.TraceExceptionSuppressed();
            }
        }

        private void SetDivider(int divider)
        {
            try
            {
                this.TraceInformation($"Set fps divider to {divider}");

                var fpsDividerProp = this.WebBrowser.GetType()
                    .GetProperty("FpsDivider", BindingFlags.Instance | BindingFlags.NonPublic);
                // A missing property makes the guard throw. The exception is traced and
                // suppressed, and initialization continues without a divider.
                fpsDividerProp.EnsureIsNotNull().SetValue(this.WebBrowser, divider);

                this.TraceInformation($"Fps divider = {divider}");
            }
            catch (Exception ex)
            {
                ex.TraceExceptionSuppressed();
            }
        }

        private void UnsubscribeFromRenderCapabilityChanged()
        {
            try
            { 
                var browserType = this.WebBrowser.GetType();
                var d3dImageField = browserType.GetField("_d3dImage", BindingFlags.Instance | BindingFlags.NonPublic);
                var d3dImage = d3dImageField.GetValue(this.WebBrowser);
                if (d3dImage == null)
                {
                    this.TraceWarning("d3d image was not initalized in browser");
                    return;
                }

                var d3DImageType = d3dImage.GetType();
                var renderCapabilityTierChangedMethod = d3DImageType.GetMethod("RenderCapabilityTierChanged", BindingFlags.NonPublic | BindingFlags.Instance);
                // The delegate is bound to this D3D image instance. Delegate equality compares
                // target and method, so removing this new delegate detaches the one the image
                // subscribed itself.
                var renderCapabilityTierChangeHandler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), d3dImage, renderCapabilityTierChangedMethod);
                RenderCapability.TierChanged -= renderCapabilityTierChangeHandler;
            }
            catch (Exception ex)
            {
                ex.TraceExceptionSuppressed();
            }
        }

        private void UnsubscribeFromShutdownFinished()
        {
            try
            {
                var dispatcherShutdownFinishedMethod = this.WebBrowser.GetType().GetMethod("OnDispatcherShutdownFinished", BindingFlags.NonPublic | BindingFlags.Instance);
                // This relies on the same delegate equality: a fresh delegate bound to WebBrowser
                // and the same method removes the browser's own subscription.
                var handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), this.WebBrowser, dispatcherShutdownFinishedMethod);
                this.Dispatcher.ShutdownFinished -= handler;
            }
            catch (Exception ex)
            {
                ex.TraceExceptionSuppressed();
            }
        }

        private void SetCustomSubscriptionToLoadedEventForWebView2CompositionControl()
        {
            // Declared outside the try so the local function below captures the resolved method.
            MethodInfo originalHandler = null;
            try
            {
                // WebView2 control contains bug: subscription to `UnloadedEvent` occurs before subscription to `LoadedEvent`.
                // This leads to incorrect `loaded` status and double initialization of the control.
                originalHandler = this.WebBrowser.GetType().GetMethod("WebView2CompositionControl_Loaded",
                        BindingFlags.NonPublic | BindingFlags.Instance);

                // If the method is not found, CreateDelegate throws. The original handler then
                // stays subscribed and the wrapper is never added.
                var handler = (RoutedEventHandler)Delegate.CreateDelegate(typeof(RoutedEventHandler), this.WebBrowser, originalHandler);
                this.WebBrowser.Loaded -= handler;
                this.WebBrowser.Loaded += WebBrowser_Loaded;
            }
            catch (Exception ex)
            {
                ex.TraceExceptionSuppressed();
            }
            void WebBrowser_Loaded(object sender, RoutedEventArgs e)
            {
                // Until WebBrowser sits inside a Window, the wrapper stays subscribed, so the next
                // Loaded event tries again.
                if (Window.GetWindow(this.WebBrowser) is null)
                {
                    this.TraceDebug("GetWindow returned NULL, DO NOT call WebView2CompositionControl_Loaded");
                    return;
                }

                this.TraceDebug("GetWindow returned NOT NULL, call WebView2CompositionControl_Loaded");
                // Unsubscribing before the invoke means the original handler runs at most once
                // through this wrapper.
                this.WebBrowser.Loaded -= WebBrowser_Loaded;
                originalHandler.Invoke(this.WebBrowser, new object[] { sender, e });
            }
        }

        private void SetCustomSubscriptionToSizeChangedEventForWebView2CompositionControl()
        {
            MethodInfo originalHandler = null;
            try
            {
                // WebView2 control contains bug: 
                // WebView2CompositionControl_SizeChanged(EG). Implementation skips it when Width or Height is 0.
                // First SizeChanged after Hide/Show sequence will have Width=Height=0. Next SizeChanged will restore control.
                // That leads to crash in graphics
                originalHandler = this.WebBrowser.GetType().GetMethod("WebView2CompositionControl_SizeChanged",
                    BindingFlags.NonPublic | BindingFlags.Instance);

                var handler = (SizeChangedEventHandler)Delegate.CreateDelegate(typeof(SizeChangedEventHandler), this.WebBrowser, originalHandler);
                this.WebBrowser.SizeChanged -= handler;
                // This lambda is never removed and stays attached for the control's lifetime.
                this.WebBrowser.SizeChanged += (sender, e) =>
                {
                    // Only the case where both dimensions are zero is skipped. A size of 0 by 300,
                    // for example, still reaches the original handler.
                    if (e.NewSize is { Width: 0, Height: 0 })
                    {
                        this.TraceDebug("New size is null, skip processing due bug in WebView2CompositionControl");
                        return;
                    }

                    originalHandler.Invoke(this.WebBrowser, new object[] { sender, e });
                };
            }
            catch (Exception ex)
            {
                ex.TraceExceptionSuppressed();
            }
        }

        private void OnParentWindowClosing(object sender, CancelEventArgs e)
        {
            this.TraceInformation("Browser control window is closing");

            // Once the task has completed with any outcome, the window closes normally.
            if (this._initializationTcs.Task.IsCompleted)
            {
                this.TraceInformation("Browser closing");
                return;
            }

            if (sender is Window window)
            {
                this.TraceInformation("Stopping the window from closing until the browser initialization is complete");
                // Cancels this close and calls Close again on the UI thread after initialization
                // finishes. The task is complete by then, so the second Closing passes through.
                e.Cancel = true;
                this._initializationTcs.Task.ContinueWith(_ => Executers.InUiAsync(window.Close));
            }
            else
            {
                this.TraceInformation("Browser closing");
            }
        }

        private void OnParentWindowStateChanged(object sender, EventArgs e)
        {
            var parentWindow = sender.EnsureArgumentIsInstanceOfType<Window>(parameterName: "sender");
            // Only Visible and Hidden are swapped, so a Collapsed browser is left alone. Hiding
            // changes IsVisible, which makes VisibleChanged stop the capture session, and
            // restoring restarts it.
            if (parentWindow.WindowState == WindowState.Minimized && this.Visibility == Visibility.Visible)
            {
                this.TraceDebug("Parent window minimized, hide visible browser");
                this.Visibility = Visibility.Hidden;
            }
            else if (parentWindow.WindowState != WindowState.Minimized && this.Visibility == Visibility.Hidden)
            {
                this.TraceDebug("Parent window no longer minimized, show hidden browser");
                this.Visibility = Visibility.Visible;
            }
        }

        private void OnCoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // Completion events that arrive after disposal are ignored.
            if (this.IsDisposed())
            {
                return;
            }

            this.CompleteWebView2Initialization(this.ConvertToWebView2Browser(sender).CoreWebView2, e);
        }

        private IWebView2 ConvertToWebView2Browser(object webView2Fe)
        {
            // Throws through the guard when the object is not an IWebView2, naming webView2Fe as
            // the parameter.
            return webView2Fe.EnsureArgumentIsInstanceOfType<IWebView2>(parameterName:"webView2Fe");
        }
    }
}
