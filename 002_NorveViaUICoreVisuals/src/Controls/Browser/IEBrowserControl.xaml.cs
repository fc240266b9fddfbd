/*
 * Hosts an embedded web browser inside a WPF user control and exposes its settings as dependency
 * properties. Setting ContentProvider starts loading, either by navigating to a start URI after a
 * scheme check or by pushing in-memory content. The inner browser's navigation, error and request
 * events are routed to callbacks held in BrowserOptions, and errors can fall back to error pages
 * supplied by the ContentProvider. IsBusy is derived from two private flags: one for navigation to
 * content and one for external work reported by the options' command handler. Loaded wires events,
 * DPI tracking and services, Unloaded undoes them, and disposal of the surrounding disposition
 * context tears down the hosted content.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Extensions;
using NorveVia.UI.Core.Browser.Services;
using NorveVia.UI.Core.Browser.Services.Scheme;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Visuals.Controls.Browser.Hyperlinks;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Resources;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Windows;
using Microsoft.DwayneNeed.Interop;
using NavigatingCancelEventArgs = System.Windows.Navigation.NavigatingCancelEventArgs;
using Size = System.Drawing.Size;
using WindowExtensions = NorveVia.UI.Framework.UiKit.Windows.WindowHandleExtensions;

namespace NorveVia.UI.Core.Visuals.Controls.Browser
{
    public partial class IEBrowserControl : UserControl
    {
        /// <summary>
        /// Read only once, in OnLoad, where it is copied to the inner browser.
        /// </summary>
        public static readonly DependencyProperty ScrollBarsEnabledProperty=DependencyProperty.Register("ScrollBarsEnabled",typeof(bool),typeof(IEBrowserControl),new PropertyMetadata(false));
        /// <summary>
        /// Pushed to the inner browser through OnClientSizeChanged, and also read by ResizeControl
        /// when the control loads.
        /// </summary>
        public static readonly DependencyProperty DefaultIEClientSizeProperty=DependencyProperty.Register("DefaultIEClientSize",typeof(Size),typeof(IEBrowserControl),new PropertyMetadata(new Size(),OnClientSizeChanged));
        public static readonly DependencyProperty IsBusyControlProperty=DependencyProperty.Register("IsBusyControl",typeof(UIElement),typeof(IEBrowserControl));
        /// <summary>
        /// OnLoad sets this to true and OnExit sets it to false, but only when the property is not
        /// data-bound.
        /// </summary>
        public static readonly DependencyProperty IsRedirectionEnabledProperty=DependencyProperty.Register("IsRedirectionEnabled",typeof(bool),typeof(IEBrowserControl),new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty AllowNavigationProperty=DependencyProperty.Register("AllowNavigation",typeof(bool),typeof(IEBrowserControl),new PropertyMetadata(true));
        /// <summary>
        /// Changes are forwarded to the inner browser; the instance OnClientSizeChanged also uses
        /// the value to decide which of Width and Height follow the browser's client size.
        /// </summary>
        public static readonly DependencyProperty ResizeModeProperty=DependencyProperty.Register("ResizeMode",typeof(SizeToContent),typeof(IEBrowserControl),new PropertyMetadata(SizeToContent.Manual,ResizeModeChangedCallback));
        /// <summary>
        /// Has no change callback; HandleNavigation overwrites it from the inner browser after each
        /// completed navigation.
        /// </summary>
        public static readonly DependencyProperty JavascriptEnabledProperty=DependencyProperty.Register("JavascriptEnabled",typeof(bool),typeof(IEBrowserControl));
        /// <summary>
        /// Only a non-null new value triggers loading; see OnContentSourceChanged.
        /// </summary>
        public static readonly DependencyProperty ContentProviderProperty=DependencyProperty.Register(nameof(ContentProvider),typeof(ContentProvider),typeof(IEBrowserControl),new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.AffectsRender,OnContentSourceChanged));
        /// <summary>
        /// IsBusy starts true and is only cleared once a navigation completes, a host callback takes
        /// an error, or no error page exists. This keeps the busy indicator visible from the moment
        /// the control is created.
        /// </summary>
        private static readonly DependencyPropertyKey _isBusyPropertyKey=DependencyProperty.RegisterReadOnly(nameof(IsBusy),typeof(bool),typeof(IEBrowserControl),new FrameworkPropertyMetadata(true){AffectsArrange=true,PropertyChangedCallback=OnBusyChanged});
        /// <summary>
        /// Public read-only view of IsBusy; only this class can set it, through _isBusyPropertyKey.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty=_isBusyPropertyKey.DependencyProperty;
        /// <summary>
        /// On change, the old options are unregistered before the new ones are registered; see
        /// OnOptionsChanged.
        /// </summary>
        public static readonly DependencyProperty BrowserOptionsProperty=DependencyProperty.Register(nameof(BrowserOptions),typeof(BrowserControlOptions),typeof(IEBrowserControl),new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.AffectsRender,OnOptionsChanged));
        public static readonly DependencyProperty DisableMouseWheelEventProcessingProperty=DependencyProperty.Register("DisableMouseWheelEventProcessing",typeof(bool),typeof(IEBrowserControl),new FrameworkPropertyMetadata(false));
        /// <summary>
        /// A single flag that is not tied to a particular options instance, so it only stops the
        /// same handlers from being attached twice.
        /// </summary>
        private bool _isRegistered;
        private WindowScreenMonitoringService _dpiMonitorService;
        /// <summary>
        /// Starts true to match IsBusy's default of true, so GetIsBusy gives the same value before
        /// any navigation has finished.
        /// </summary>
        private bool _isNavigatingToContent=true;
        private bool _hasRunningExternalTask;
        private DispositionContext _dispositionContext;
        /// <summary>
        /// Both services are resolved through the service locator on first use, not when the
        /// control is constructed.
        /// </summary>
        private readonly Lazy<IUriSchemeVerifier> _uriSchemeVerifier=new Lazy<IUriSchemeVerifier>(ServiceLocator.Instance.GetService<IUriSchemeVerifier>);
        private readonly Lazy<IUiEventController> _uiEventController= new Lazy<IUiEventController>(ServiceLocator.Instance.GetService<IUiEventController>);
        private static readonly ComponentTracer Trace= ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        /// <summary>
        /// ResizeControl passes -1 for a dimension that is meant to follow the content.
        /// </summary>
        public delegate void InternalSizeChanged(double width,double height);

        public IEBrowserControl()
        {
            InitializeComponent();
            // The disposition-context subscription is deferred until the decorator reports that
            // its HWND source host has loaded.
            AirspaceDecorator.HwndSourceHostLoadedCallback = SubscribeToDispositionContext;
            Loaded+=OnLoad;
            Unloaded+=OnExit;
        }

        /// <summary>
        /// Subscribes to the disposition context event of the first validated ancestor.
        /// </summary>
        private void SubscribeToDispositionContext()
        {
            var dispositionContext = DispositionContext.Get(this);
            if(dispositionContext is null)
            {
                return;
            }

            // The same context can be reported again, and resubscribing would attach
            // OnContextDisposed twice.
            if(_dispositionContext == dispositionContext)
            {
                return;
            }

            // A different context replaces the old one, so the handler is first detached from the
            // previous context.
            if(_dispositionContext != null)
            {
                _dispositionContext.Disposed -= OnContextDisposed;
                _dispositionContext = null;
            }

            dispositionContext.Disposed += OnContextDisposed;
            _dispositionContext = dispositionContext;
        }

        /// <summary>
        /// Detaches from the context, clears the Content of every ContentControl found in the
        /// visual tree, and then disposes the airspace decorator that hosts the browser.
        /// </summary>
        private void OnContextDisposed(object sender,EventArgs e)
        {
            if(_dispositionContext != null)
            {
                _dispositionContext.Disposed -= OnContextDisposed;
                _dispositionContext = null;
            }

            var contentControls = this.FindVisualChildren<ContentControl>();
            foreach(var contentControl in contentControls)
            {
                contentControl.Content = null;
            }

            AirspaceDecorator.Dispose();
        }

        public bool ScrollBarsEnabled
        {
            get{return (Boolean)GetValue(ScrollBarsEnabledProperty);}
            set{SetValue(ScrollBarsEnabledProperty,value);}
        }

        public Size DefaultIEClientSize { get => (Size)GetValue(DefaultIEClientSizeProperty); set => SetValue(DefaultIEClientSizeProperty,value); }

        /// <summary>
        /// A 0x0 Size counts as empty, so the default new Size() is never pushed to the inner
        /// browser; only a real size replaces the browser's own client size.
        /// </summary>
        private static void OnClientSizeChanged(DependencyObject d,DependencyPropertyChangedEventArgs e)
        {
            var view=(IEBrowserControl)d;
            var newSize=(Size)e.NewValue;
            Trace.TraceInformation($"Product browser client area: {newSize}");
            if(!newSize.IsEmpty)
            {
                view.WebBrowser.ClientSize=newSize;
            }
        }

        /// <summary>
        /// Raised from ResizeControl on load with the requested client width and height, where -1
        /// marks a dimension that is sized to content.
        /// </summary>
        public event InternalSizeChanged OnInternalControlSizeChangedLoad;

        /// <summary>
        /// Raised from OnBusyChanged, so it fires only when the IsBusy value actually changes.
        /// </summary>
        public event Action<bool> BusyChanged;

        public UIElement IsBusyControl { get => (UIElement)GetValue(IsBusyControlProperty); set => SetValue(IsBusyControlProperty,value); }
        public bool IsRedirectionEnabled
        {
            get
            {
                return (Boolean)GetValue(IsRedirectionEnabledProperty);
            }
            set
            {
                SetValue(IsRedirectionEnabledProperty,value);
            }
        }

        public bool AllowNavigation { get => (bool)GetValue(AllowNavigationProperty); set => SetValue(AllowNavigationProperty,value); }

        public SizeToContent ResizeMode { get => (SizeToContent)GetValue(ResizeModeProperty); set => SetValue(ResizeModeProperty,value); }

        private static void ResizeModeChangedCallback(DependencyObject d,DependencyPropertyChangedEventArgs args)
        {
            var view=(IEBrowserControl)d;
            view.WebBrowser.ResizeMode=(SizeToContent)args.NewValue;
            Trace.TraceInformation($"{nameof(ResizeMode)}={view.WebBrowser.ResizeMode}");
        }

        public bool JavascriptEnabled { get => (bool)GetValue(JavascriptEnabledProperty); set => SetValue(JavascriptEnabledProperty,value); }

        public ContentProvider ContentProvider { get => (ContentProvider)GetValue(ContentProviderProperty); set => SetValue(ContentProviderProperty,value); }

        /// <summary>
        /// Each write recomputes IsBusy. For example, if navigation finishes (false) while
        /// HasRunningExternalTask is still true, IsBusy stays true.
        /// </summary>
        private bool IsNavigatingToContent
        {
            get => _isNavigatingToContent;
            set
            {
                _isNavigatingToContent=value;
                IsBusy=GetIsBusy();
            }
        }

        /// <summary>
        /// Set from the command handler's BuzyChanged event, and like IsNavigatingToContent it
        /// recomputes IsBusy on every write.
        /// </summary>
        private bool HasRunningExternalTask
        {
            get => _hasRunningExternalTask;
            set
            {
                _hasRunningExternalTask=value;
                IsBusy=GetIsBusy();
            }
        }

        /// <summary>
        /// A null new value is ignored, so clearing ContentProvider leaves the current page and
        /// busy state as they are.
        /// </summary>
        private static void OnContentSourceChanged(DependencyObject control,DependencyPropertyChangedEventArgs e)
        {
            var newContentProvider=(ContentProvider)e.NewValue;
            if(newContentProvider is null)
                return;

            var view=(IEBrowserControl)control;
            Trace.TraceInformation("Content is changed");
            view.OnContentChanged();
        }

        private void OnContentChanged()
        {
            if(ContentProvider is null)
            {
                Trace.TraceInformation("There is no content.");
                return;
            }

            // Navigation is enabled so that the start navigation can run. HandleNavigation later
            // resets it to the AllowNavigation property once the page completes.
            WebBrowser.AllowNavigation=true;
            // Marks the control busy until HandleNavigation or an error path clears the flag.
            IsNavigatingToContent=true;
            if(ContentProvider.StartUri!=null)
            {
                Trace.TraceInformation($"Start navigation to {ContentProvider.StartUri.GetLeftPart(UriPartial.Path)}");
                // A start URI whose scheme is rejected is never loaded; the Unsecured error path
                // is taken instead.
                if (!_uriSchemeVerifier.Value.IsSchemeAllowed(ContentProvider.StartUri.Scheme))
                {
                    ShowErrorPage(WebConnection.Unsecured);
                    return;
                }
                WebBrowser.TryNavigate(ContentProvider.StartUri);
            }
            else
            {
                // Without a start URI, in-memory content is required.
                Guard.Assert(ContentProvider.Content.HasValue,"StartUrl and Content could not be null both");
                Trace.TraceInformation("Loading stream...");
                // The query provider is registered before the content is set. It reads the
                // document lazily and yields null when the browser or its document is missing.
                ContentProvider.AssignAsyncHtmlQueryProvider(() => Task.FromResult(WebBrowser?.Document?.GetQuery()));
                ContentProvider.Content.Do(WebBrowser.SetContent);
            }
        }

        private static void OnBusyChanged(DependencyObject d,DependencyPropertyChangedEventArgs e)
        {
            var view=(IEBrowserControl)d;
            view.BusyChanged?.Invoke((bool)e.NewValue);
        }

        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); private set => SetValue(_isBusyPropertyKey,value); }

        public BrowserControlOptions BrowserOptions { get => (BrowserControlOptions)GetValue(BrowserOptionsProperty); set => SetValue(BrowserOptionsProperty,value); }

        public bool DisableMouseWheelEventProcessing { get => (bool)GetValue(DisableMouseWheelEventProcessingProperty); set => SetValue(DisableMouseWheelEventProcessingProperty,value); }

        /// <summary>
        /// Does nothing when the control is unloaded or the inner browser has no document; only the
        /// Trace call records the skipped call.
        /// </summary>
        public void InvokeScriptFunction(string functionName)
        {
            if (IsLoaded)
            {
                WebBrowser.TryGetDocument().Do(doc => doc.InvokeScriptName(functionName));
            }
            else
            {
                Trace.TraceInformation($"{functionName}() not executed: control is unloaded");
            }
        }

        /// <summary>
        /// Same guard as InvokeScriptFunction, but evaluates an arbitrary script string instead of
        /// calling a named function.
        /// </summary>
        public void InvokeScript(string script)
        {
            if (IsLoaded)
            {
                WebBrowser.TryGetDocument().Do(doc => doc.EvaluateScript(script));
            }
            else
            {
                Trace.TraceInformation("Script not executed: control is unloaded");
            }
        }

        /// <summary>
        /// Returns at once when no monitoring service is held, so it can be called more than once.
        /// It detaches both DPI handlers and clears the browser's scale factor.
        /// </summary>
        private void DisablePerMonitorDpiSupport()
        {
            if(_dpiMonitorService==null)
            {
                return;
            }
            _dpiMonitorService.WindowDpiChanged-=WebBrowser.OnChangeDpi;
            _dpiMonitorService.WindowDpiChanged-=OnChangeDpi;
            _dpiMonitorService=null;
            WebBrowser.ScaleFactor=null;
        }

        private void EnablePerMonitorDpiSupport()
        {
            // Any earlier subscription is removed first, so reloading does not attach the DPI
            // handlers twice.
            DisablePerMonitorDpiSupport();
            var window=Window.GetWindow(this);
            if(window==null)
            {
                Trace.TraceWarning("Multi-DPI failure: no window");
                return;
            }

            // EnsureHandle creates the window handle if it does not exist yet, so the DPI can be
            // queried during Loaded. If the query fails, the system DPI is used.
            var handle=new WindowInteropHelper(window).EnsureHandle();
            if(!WindowExtensions.TryGetWindowDpi(handle, out var dpi))
            {
                dpi=WindowScreenMonitoringService.SystemDpi;
            }
            WebBrowser.ScaleFactor=dpi;
            WebBrowser.DefaultScaleFactor=WindowScreenMonitoringService.SystemDpi;
            _dpiMonitorService=WindowScreenMonitoringService.GetInstance(window);
            _dpiMonitorService.WindowDpiChanged+=WebBrowser.OnChangeDpi;
            _dpiMonitorService.WindowDpiChanged+=OnChangeDpi;
            AirspaceDecorator.SetDpi(dpi.ScaleX,dpi.ScaleY);
        }

        /// <summary>
        /// Converts the inner browser's client size from device pixels to WPF units by dividing by
        /// its scale factor. For example, a client width of 1500 with ScaleX 1.5 gives Width =
        /// 1000. In Manual mode neither dimension is changed.
        /// </summary>
        private void OnClientSizeChanged(object sender,EventArgs e)
        {
            switch(ResizeMode)
            {
                case SizeToContent.WidthAndHeight://The Height and Width properties are re-measured and set to fit the content.
                {
                    Width=WebBrowser.ClientSize.Width/WebBrowser.ScaleFactor.ScaleX;
                    Height=WebBrowser.ClientSize.Height/WebBrowser.ScaleFactor.ScaleY;
                    break;
                }
                case SizeToContent.Height://Only the Height property is re-measured and set to fit the content.
                {
                    Height=WebBrowser.ClientSize.Height/WebBrowser.ScaleFactor.ScaleY;
                    break;
                }
                case SizeToContent.Width://Only the Width property is re-measured and set to fit the content.
                {
                    Width=WebBrowser.ClientSize.Width/WebBrowser.ScaleFactor.ScaleX;
                    break;
                }
            }
        }

        /// <summary>
        /// Keeps the airspace decorator's scaling in step when the window moves to a monitor with a
        /// different DPI; the inner browser gets the same event through its own handler.
        /// </summary>
        private void OnChangeDpi(WindowScreenMonitoringService sender,DpiChangedEventArguments args)
        {
            AirspaceDecorator.SetDpi(args.NewDpi.ScaleX,args.NewDpi.ScaleY);
        }

        /// <summary>
        /// The order matters. Because _isRegistered is one flag, registering the new options while
        /// the old ones were still registered would be skipped.
        /// </summary>
        private static void OnOptionsChanged(DependencyObject o,DependencyPropertyChangedEventArgs args)
        {
            Trace.TraceInformation(args.NewValue==null ? "Options set to null" : "Options was changed");

            var view=(IEBrowserControl)o;

            (args.OldValue as BrowserControlOptions).Optional().Do(view.UnregisterServices);
            (args.NewValue as BrowserControlOptions).Optional().Do(view.RegisterServices);
        }

        /// <summary>
        /// Makes the command handler the page's scripting object and subscribes to its script,
        /// refresh, busy and stop events. It also hooks the optional back handler and asks the
        /// optional credentials manager to set global credentials for a fixed URI.
        /// </summary>
        private void RegisterServices(BrowserControlOptions options)
        {
            Guard.ArgumentIsNotNull(options);

            Trace.TraceInformation($"Register services {_isRegistered}");
            // BrowserOptions set before Loaded are registered by OnOptionsChanged, so the
            // RegisterServices call in OnLoad returns here without subscribing again.
            if(_isRegistered)
                return;

            _isRegistered=true;
            WebBrowser.ObjectForScripting=options.CommandHandler;
            options.CommandHandler.InvokeScript+=InvokeScript;
            options.CommandHandler.RefreshPage+=RefreshHtml;
            options.CommandHandler.BuzyChanged+=OnBuzyChanged;
            options.CommandHandler.StopNavigation+=Abort;

            options.NavigationService.Do(service => service.BackHandler+=GoBack);
            options.CredentialsManager.Do(m => m.TrySetGlobalCredentials(new Uri("https://www.vendor.example")));
        }

        /// <summary>
        /// Mirrors RegisterServices. The credentials call has no counterpart here, and
        /// ObjectForScripting is left as it is.
        /// </summary>
        private void UnregisterServices(BrowserControlOptions options)
        {
            Guard.ArgumentIsNotNull(options);

            Trace.TraceInformation($"Unregister services {_isRegistered}");
            // Returns when nothing is registered, for example when OnExit already unregistered and
            // the options are changed afterwards.
            if(!_isRegistered)
                return;

            _isRegistered=false;
            options.CommandHandler.InvokeScript-=InvokeScript;
            options.CommandHandler.RefreshPage-=RefreshHtml;
            options.CommandHandler.BuzyChanged-=OnBuzyChanged;
            options.CommandHandler.StopNavigation-=Abort;

            options.NavigationService.Do(service => service.BackHandler-=GoBack);
        }

        /// <summary>
        /// The command handler reports external loading work here, and that work keeps the control
        /// busy even after navigation has completed.
        /// </summary>
        private void OnBuzyChanged(object sender,DataEventArgs<bool> e)
        {
            Trace.TraceInformation($"Content loading: {e.Value}");
            HasRunningExternalTask=e.Value;
        }

        /// <summary>
        /// Lets the host veto a navigation. about:blank always passes. With no options or no
        /// navigation callback the navigation proceeds, and otherwise it is cancelled when the
        /// callback does not allow it.
        /// </summary>
        private void HandleNavigationRequest(object sender,System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            if(e.Url.AbsoluteUri=="about:blank")
            {
                return;
            }
            var options=BrowserOptions;
            if (options == null)
            {
                return;
            }
            options.PageNavigationCallback.Do(callback=>{
                bool allow;
                callback.PageNavigationRequested(e.Url,out allow);
                e.Cancel=!allow;
            });
        }

        /// <summary>
        /// Runs after each completed navigation, including error pages. It copies state back from
        /// the browser, reports the URI and whether back navigation is possible, and clears the
        /// navigating flag last.
        /// </summary>
        private void HandleNavigation(object sender,DataEventArgs<Uri> args)
        {
            JavascriptEnabled=WebBrowser.IsJavascriptEnabled;
            WebBrowser.AllowNavigation=AllowNavigation;

            var options=BrowserOptions;
            if(options!=null)
            {
                options.PageLoadedCallback.Do(callback => callback.PageLoadedSuccessfully(args.Value,WebBrowser.CanGoBack));
            }

            IsNavigatingToContent=false;
        }

        private void HandleNavigationError(object sender,DataEventArgs<WebConnection> args)
        {
            ShowErrorPage(args.Value);
        }

        /// <summary>
        /// When there is a previous page, the browser goes back and Cancel is set so the caller
        /// does not run its own back handling. On the first page Cancel is left unchanged.
        /// </summary>
        private void GoBack(object sender,CancelEventArgs args)
        {
            if(!WebBrowser.CanGoBack)
            {
                Trace.TraceInformation("First page is shown. Retiring");
                return;
            }
            Trace.TraceInformation("Shown previous page");
            WebBrowser.GoBack();
            args.Cancel=true;
        }

        /// <summary>
        /// Maps an error to an error page URI from the ContentProvider: proxy failures, unsecured
        /// connections, and offline or timeout each have their own page. Connected returns without
        /// changing busy state, and any other value throws.
        /// </summary>
        private void ShowInternalErrorPage(WebConnection error)
        {
            Uri url;
            switch(error)
            {
                case WebConnection.Connected: return;
                case WebConnection.ERR_ProxyAuthenticationFailed:
                {
                    url=ContentProvider?.ProxyAuthorizationFailedUri;
                    break;
                }
                case WebConnection.Unsecured:
                {
                    url=ContentProvider?.NotSecureConnectionUrl;
                    break;
                }
                case WebConnection.NoInternet:
                case WebConnection.TimeOut:
                {
                    url=ContentProvider?.OfflineUri;
                    break;
                }
                default: throw new UnexpectedValueException(error);
            }

            // Without a matching page the browser stays where it is, and the busy flag is cleared
            // here because no further navigation will complete.
            if(url==null)
            {
                IsNavigatingToContent=false;
                Trace.TraceInformation("There is no error page. Stay in place");
                return;
            }

            Trace.TraceInformation($"Navigate to error page {url}");
            // The busy flag stays set until this error page's navigation completes in
            // HandleNavigation.
            WebBrowser.TryNavigate(url);
        }

        /// <summary>
        /// A host PageLoadedCallback takes priority and clears the busy flag itself. When there are
        /// no options, or the options have no callback, the internal error page is used.
        /// </summary>
        private void ShowErrorPage(WebConnection error)
        {
            Trace.TraceInformation($"Navigation error: {error}");
            if(BrowserOptions==null)
            {
                ShowInternalErrorPage(error);
                return;
            }
            BrowserOptions.PageLoadedCallback.Do(cb =>
            {
                IsNavigatingToContent=false;
                cb.PageLoadFailed(error);
            }).Otherwise(() => ShowInternalErrorPage(error));
        }

        private void RefreshHtml(object o,EventArgs args)
        {
            WebBrowser.Refresh();
        }

        private void Abort(object o,EventArgs args)
        {
            WebBrowser.RequestStop();
        }

        /// <summary>
        /// Undoes OnLoad: DPI tracking is removed, any running navigation is stopped, every
        /// inner-browser handler is detached and services are unregistered.
        /// </summary>
        private void OnExit(object sender,RoutedEventArgs e)
        {
            DisablePerMonitorDpiSupport();
            WebBrowser.RequestStop();
            WebBrowser.Navigating-=HandleNavigationRequest;
            WebBrowser.NavigationError-=HandleNavigationError;
            WebBrowser.NavigationCompleted-=HandleNavigation;
            WebBrowser.PreviewKeyDown-=OnPreviewKeyDown;
            WebBrowser.DocumentMouseUp-=OnDocumentMouseUp;
            WebBrowser.NewWindow-=OnNewWindow;
            WebBrowser.ClientSizeChanged-=OnClientSizeChanged;

            BrowserOptions.Optional().Do(UnregisterServices);
            // A local value would replace an existing binding, so the value is changed only when
            // the property is not bound.
            if (!BindingOperations.IsDataBound(this,IsRedirectionEnabledProperty))//EXCLUDE_FROM_MKDOCS
            {//EXCLUDE_FROM_MKDOCS
                IsRedirectionEnabled=false;
            }//EXCLUDE_FROM_MKDOCS

            Trace.TraceInformation("Unloaded");
        }

        /// <summary>
        /// Any mouse-up in the page document sends click statistics for this control.
        /// </summary>
        private void OnDocumentMouseUp(object sender,System.Windows.Forms.HtmlElementEventArgs e)
        {
            Trace.TraceInformation("Send click statistics on document MouseUp event");
            _uiEventController.Value.SendClickStatistic(this);
        }

        /// <summary>
        /// The size is requested and DPI set up before events are wired. Prepare runs only after
        /// all handlers and services are attached.
        /// </summary>
        private void OnLoad(object sender,RoutedEventArgs e)
        {
            ResizeControl();
            EnablePerMonitorDpiSupport();

            WebBrowser.Navigating+=HandleNavigationRequest;
            WebBrowser.NavigationError+=HandleNavigationError;
            WebBrowser.NavigationCompleted+=HandleNavigation;
            WebBrowser.PreviewKeyDown+=OnPreviewKeyDown;
            WebBrowser.DocumentMouseUp+=OnDocumentMouseUp;
            WebBrowser.NewWindow+=OnNewWindow;
            WebBrowser.ClientSizeChanged+=OnClientSizeChanged;
            WebBrowser.ScrollBarsEnabled=ScrollBarsEnabled;
            BrowserOptions.Optional().Do(RegisterServices);
            WebBrowser.Prepare();
            if (!BindingOperations.IsDataBound(this,IsRedirectionEnabledProperty))//EXCLUDE_FROM_MKDOCS
            {//EXCLUDE_FROM_MKDOCS
                IsRedirectionEnabled=true;
            }//EXCLUDE_FROM_MKDOCS
            Trace.TraceInformation("Loaded");
        }

        /// <summary>
        /// Uses the browser's status text as the target of the new window. If it parses as an
        /// absolute URI, the new window is cancelled and the URI is opened in the default system
        /// browser; otherwise the new window is allowed.
        /// </summary>
        private void OnNewWindow(object sender,CancelEventArgs e)
        {
            var browser=(System.Windows.Forms.WebBrowser)sender;
            var uri=browser.StatusText;
            Trace.TraceInformation($"WebBrowser - OnNewWindow. StatusText = {uri}");
            if(!Uri.TryCreate(uri,UriKind.Absolute,out _))
            {
                Trace.TraceError("WebBrowser - OnNewWindow. Cannot create uri from status text");
                return;
            }

            e.Cancel=true;
            WebBrowserLauncher.OpenInDefaultBrowserAsync(browser.StatusText);
        }

        /// <summary>
        /// Manual reports both default dimensions, Height reports the default width with -1 for
        /// height, and Width reports -1 for width with the default height. WidthAndHeight raises no
        /// event.
        /// </summary>
        private void ResizeControl()
        {
            switch(ResizeMode)
            {
                case SizeToContent.Manual:
                {
                    OnInternalControlSizeChangedLoad?.Invoke(DefaultIEClientSize.Width,DefaultIEClientSize.Height);
                    break;
                }
                case SizeToContent.Height:
                {
                    OnInternalControlSizeChangedLoad?.Invoke(DefaultIEClientSize.Width,-1);
                    break;
                }
                case SizeToContent.Width:
                {
                    OnInternalControlSizeChangedLoad?.Invoke(-1,DefaultIEClientSize.Height);
                    break;
                }
            }

            Trace.TraceInformation($"BrowserControl Size={Width}x{Height}");
        }

        /// <summary>
        /// F1 pressed inside the page runs the WPF Help command with this control as the target.
        /// </summary>
        private void OnPreviewKeyDown(object sender,System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if(e.KeyCode == System.Windows.Forms.Keys.F1)
                ApplicationCommands.Help.Execute(null,this);
        }

        /// <summary>
        /// Adapts the command handler's InvokeScript event to the public InvokeScript, so the same
        /// unloaded check applies.
        /// </summary>
        private void InvokeScript(object sender,DataEventArgs<string> args)
        {
            InvokeScript(args.Value);
        }

        /// <summary>
        /// Busy while either a navigation to content is pending or external work is running.
        /// </summary>
        private bool GetIsBusy()=>IsNavigatingToContent||HasRunningExternalTask;
    }
}
