/*
 * Hosts one of two browser controls, a Win10 variant and a Win7 variant, and forwards script calls
 * and busy state to whichever one has reported Loaded. Each Loaded handler is queued on the UI
 * dispatcher at Loaded priority. It guards that the other variant is not already stored, detaches
 * from any earlier instance, stores the sender, copies its IsBusy and subscribes to its
 * BusyChanged, then raises ProxyInitialized. Busy changes from the inner control are marshalled
 * back to the UI thread into the read-only IsBusy property, whose change callback raises
 * BusyChanged. Script calls run only once the proxy is loaded and a browser is stored; otherwise
 * they are traced and dropped.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Win10;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Windows;
using EdgeBrowserControl = NorveVia.UI.Core.Browser.Win10.EdgeBrowserControl;
using EdgeBrowserControlWin7 = NorveVia.UI.Core.Browser.Win7.EdgeBrowserControl;

namespace NorveVia.UI.Core.Visuals.Controls.Browser
{
    public partial class EdgeBrowserControlProxy
    {
        #region DependencyProperty

        public static readonly DependencyProperty ScrollBarsEnabledProperty =
            DependencyProperty.Register("ScrollBarsEnabled", typeof(bool), typeof(EdgeBrowserControlProxy), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to an empty size, that is 0 by 0.
        /// </summary>
        public static readonly DependencyProperty DefaultEdgeClientSizeProperty =
            DependencyProperty.Register("DefaultEdgeClientSize", typeof(System.Drawing.Size), typeof(EdgeBrowserControlProxy), new PropertyMetadata(new System.Drawing.Size()));

        public static readonly DependencyProperty IsBusyControlProperty = DependencyProperty.Register("IsBusyControl", typeof(UIElement), typeof(EdgeBrowserControlProxy));

        /// <summary>
        /// Defaults to true, so navigation is allowed unless a binding or setter turns it off.
        /// </summary>
        public static readonly DependencyProperty AllowNavigationProperty = DependencyProperty.Register("AllowNavigation", typeof(bool), typeof(EdgeBrowserControlProxy), new PropertyMetadata(true));

        public static readonly DependencyProperty ResizeModeProperty = DependencyProperty.Register("ResizeMode", typeof(SizeToContent), typeof(EdgeBrowserControlProxy), new PropertyMetadata(default(SizeToContent)));

        public static readonly DependencyProperty ContentProviderProperty = DependencyProperty.Register(
            nameof(ContentProvider), typeof(ContentProvider), typeof(EdgeBrowserControlProxy), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// AffectsRender makes WPF invalidate rendering whenever a new options object is assigned.
        /// </summary>
        public static readonly DependencyProperty BrowserOptionsProperty = DependencyProperty.Register(
            nameof(BrowserOptions), typeof(BrowserControlOptions), typeof(EdgeBrowserControlProxy), new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Registered read-only and defaulting to true, so the proxy reports busy until a loaded
        /// inner browser's state is copied in; every change also invalidates arrange and runs
        /// OnBusyChanged.
        /// </summary>
        private static readonly DependencyPropertyKey _isBusyPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(IsBusy), typeof(bool), typeof(EdgeBrowserControlProxy), new FrameworkPropertyMetadata(true)
            {
                AffectsArrange = true,
                PropertyChangedCallback = OnBusyChanged,
            });

        /// <summary>
        /// Public identifier for bindings and lookups; writes need the private key, so only this
        /// class can change IsBusy.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty = _isBusyPropertyKey.DependencyProperty;

        public bool ScrollBarsEnabled
        {
            get
            {
                return (bool)GetValue(ScrollBarsEnabledProperty);
            }
            set
            {
                SetValue(ScrollBarsEnabledProperty, value);
            }
        }

        /// <summary>
        /// The default client size of the edge browser control after initialization.
        /// </summary>
        public System.Drawing.Size DefaultEdgeClientSize
        {
            get => (System.Drawing.Size)GetValue(DefaultEdgeClientSizeProperty);
            set => SetValue(DefaultEdgeClientSizeProperty, value);
        }

        public UIElement IsBusyControl
        {
            get => (UIElement)GetValue(IsBusyControlProperty);
            set => SetValue(IsBusyControlProperty, value);
        }

        /// <summary>
        /// Controls whether the browser control allow or cancel navigation.
        /// </summary>
        public bool AllowNavigation
        {
            get => (bool)GetValue(AllowNavigationProperty);
            set => SetValue(AllowNavigationProperty, value);
        }

        public SizeToContent ResizeMode
        {
            get => (SizeToContent)GetValue(ResizeModeProperty);
            set => SetValue(ResizeModeProperty, value);
        }

        public ContentProvider ContentProvider
        {
            get => (ContentProvider)GetValue(ContentProviderProperty);
            set => SetValue(ContentProviderProperty, value);
        }

        public BrowserControlOptions BrowserOptions
        {
            get => (BrowserControlOptions)GetValue(BrowserOptionsProperty);
            set => SetValue(BrowserOptionsProperty, value);
        }

        /// <summary>
        /// Returns true if new control is actually used.
        /// </summary>
        public bool IsNewWebViewSupported { get; }

        /// <summary>
        /// Returns true if a browser was found.
        /// </summary>
        public bool IsAnyBrowserAvailable => _edgeBrowserWin10.HasValue || _edgeBrowserWin7.HasValue;

        /// <summary>
        /// Indicates if the control is processing some operation.
        /// </summary>
        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            // Writing through the key is the only way to set a read-only dependency property.
            private set => SetValue(_isBusyPropertyKey, value);
        }

        /// <summary>
        /// The busy indicator property changed event.
        /// </summary>
        public event Action<bool> BusyChanged;

        /// <summary>
        /// Invokes the script function declared in the loaded page.
        /// </summary>
        /// <param name="functionName">The function name.</param>
        /// <param name="callback">An action that gets function result.</param>
        public void InvokeScriptFunction(string functionName, Action<string> callback = null)
        {
            // When the proxy is unloaded the call is only traced and the callback is never
            // invoked.
            if (!IsLoaded)
            {
                Trace.TraceInformation($"{functionName}() not executed: edge browser control selector is unloaded");
            }
            else if (!IsAnyBrowserAvailable)
            {
                Trace.TraceError($"{functionName}() not executed: edge browser control selector did not find any browser");
            }
            else
            {
                // Each stored Option receives the same function name and callback through Do, so
                // the call goes to whichever variant was captured by its Loaded handler.
                _edgeBrowserWin10.Do(b => b.InvokeScriptFunction(functionName, callback));
                _edgeBrowserWin7.Do(b => b.InvokeScriptFunction(functionName, callback));
            }
        }

        /// <summary>
        /// Invokes the string to execute as JavaScript.
        /// </summary>
        /// <param name="script">The script string to execute.</param>
        /// <param name="callback">An action that gets script result.</param>
        public void InvokeScript(string script, Action<string> callback = null)
        {
            if (!IsLoaded)
            {
                Trace.TraceInformation($"Script not executed: edge browser control selector is unloaded");
            }
            else if (!IsAnyBrowserAvailable)
            {
                Trace.TraceError($"Script not executed: edge browser control selector did not find any browser");
            }
            else
            {
                // Same dispatch as InvokeScriptFunction, with a raw script string instead of a
                // function name.
                _edgeBrowserWin10.Do(b => b.InvokeScript(script, callback));
                _edgeBrowserWin7.Do(b => b.InvokeScript(script, callback));
            }
        }

        /// <summary>
        /// Processes updating of IsBusy property.
        /// </summary>
        static void OnBusyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast holds because this callback is registered only on this type's IsBusy
            // property.
            var owner = (EdgeBrowserControlProxy)d;
            // Subscribers get the new value on the thread that set IsBusy, which is the UI thread
            // for the writes made in this class.
            owner.BusyChanged?.Invoke((bool)e.NewValue);
        }

        /// <summary>
        /// The proxy initialized event.
        /// </summary>
        public event Action<EdgeBrowserControlProxy> ProxyInitialized;

        public Option<EdgeBrowserControl> EdgeWebBrowserWin10 => _edgeBrowserWin10;

        public Option<EdgeBrowserControlWin7> EdgeWebBrowserWin7 => _edgeBrowserWin7;

        #endregion

        /// <summary>
        /// One tracer is shared by every instance of the proxy.
        /// </summary>
        static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowserSelector);

        /// <summary>
        /// Both fields stay empty until their Loaded handler runs; the guards in those handlers
        /// keep at most one of them set.
        /// </summary>
        private Option<EdgeBrowserControl> _edgeBrowserWin10 = Option<EdgeBrowserControl>.None;
        private Option<EdgeBrowserControlWin7> _edgeBrowserWin7 = Option<EdgeBrowserControlWin7>.None;

        public EdgeBrowserControlProxy()
        {
            // Computed once, before the component is built, and never changed afterwards because
            // the property is get-only.
            IsNewWebViewSupported = OperatingSystemInfo.IsWin10OrHigher;
            InitializeComponent();
        }

        void OnEdgeBrowserWin10Loaded(object sender, RoutedEventArgs e)
        {
            // Queued at Loaded priority rather than run inline, so the work happens after the
            // current Loaded dispatch finishes.
            Executers.InUiAsync(() =>
            {
                // The two variants are exclusive: if the Win7 control was already captured, the
                // guard rejects this one.
                Guard.Argument(!_edgeBrowserWin7.HasValue, "Edge browser control proxy for Win7 already initialized");

                // WPF can raise Loaded more than once, for example after re-parenting, so the
                // previous instance is detached before being replaced; otherwise OnIsBusyChanged
                // would be subscribed twice.
                _edgeBrowserWin10.Do(b => b.BusyChanged -= OnIsBusyChanged);

                // The sender must be the Win10 control type; the guard checks this before the
                // reference is wrapped in an Option.
                _edgeBrowserWin10 = Option.FromReference(Guard.EnsureArgumentIsInstanceOfType<EdgeBrowserControl>(sender));

                _edgeBrowserWin10.Do(b =>
                {
                    // The current state is copied before subscribing, so IsBusy is correct even if
                    // the inner control never raises another change.
                    IsBusy = b.IsBusy;
                    b.BusyChanged += OnIsBusyChanged;
                });

                // Raised on every Loaded of the inner control, not only the first.
                ProxyInitialized?.Invoke(this);
            }, DispatcherPriority.Loaded);
        }

        void OnEdgeBrowserWin7Loaded(object sender, RoutedEventArgs e)
        {
            Executers.InUiAsync(() =>
            {
                // Mirror of the Win10 guard: a captured Win10 control blocks the Win7 one.
                Guard.Argument(!_edgeBrowserWin10.HasValue, "Edge browser control proxy for Win10 already initialized");

                // Detach from the earlier Win7 instance so a repeated Loaded does not double the
                // subscription.
                _edgeBrowserWin7.Do(b => b.BusyChanged -= OnIsBusyChanged);

                _edgeBrowserWin7 = Option.FromReference(Guard.EnsureArgumentIsInstanceOfType<EdgeBrowserControlWin7>(sender));

                _edgeBrowserWin7.Do(b =>
                {
                    IsBusy = b.IsBusy;
                    b.BusyChanged += OnIsBusyChanged;
                });

                ProxyInitialized?.Invoke(this);
            }, DispatcherPriority.Loaded);
        }

        /// <summary>
        /// Dependency properties must be set on the dispatcher's thread, so each inner change is
        /// queued to the UI thread; because it is asynchronous, IsBusy briefly lags the inner
        /// control.
        /// </summary>
        void OnIsBusyChanged(bool isBusy)
        {
            Executers.InUiAsync(() => IsBusy = isBusy, DispatcherPriority.Normal);
        }
    }
}
