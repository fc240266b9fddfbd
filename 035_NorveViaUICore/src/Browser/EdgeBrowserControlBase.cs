using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Browser
{
    /// <summary>
    /// A browser control: the page comes from <see cref="ContentProvider"/>, the page's services
    /// from <see cref="BrowserOptions"/>; a change of either, of the busy state or of the size
    /// settings is handed to the control that renders the page.
    /// </summary>
    public abstract class EdgeBrowserControlBase : UserControl, IDisposable
    {
        /// <summary>
        /// What a page script gives back for a null or undefined result.
        /// </summary>
        public const string ScriptNullResultStr = "null";

        public static readonly DependencyProperty AllowNavigationProperty = DependencyProperty.Register(
            nameof(AllowNavigation), typeof(bool), typeof(EdgeBrowserControlBase), new PropertyMetadata(true));

        public static readonly DependencyProperty BrowserOptionsProperty = DependencyProperty.Register(
            nameof(BrowserOptions), typeof(BrowserControlOptions), typeof(EdgeBrowserControlBase),
            new FrameworkPropertyMetadata(null, (d, e) => ((EdgeBrowserControlBase)d).OnOptionsChanged((BrowserControlOptions)e.OldValue, (BrowserControlOptions)e.NewValue)));

        public static readonly DependencyProperty ContentProviderProperty = DependencyProperty.Register(
            nameof(ContentProvider), typeof(ContentProvider), typeof(EdgeBrowserControlBase),
            new FrameworkPropertyMetadata(null, (d, _) => ((EdgeBrowserControlBase)d).OnContentChanged()));

        public static readonly DependencyProperty DefaultClientSizeProperty = DependencyProperty.Register(
            nameof(DefaultClientSize), typeof(System.Drawing.Size), typeof(EdgeBrowserControlBase),
            new FrameworkPropertyMetadata(default(System.Drawing.Size), (d, _) => ((EdgeBrowserControlBase)d).ResizeControl()));

        public static readonly DependencyProperty IsBusyControlProperty = DependencyProperty.Register(
            nameof(IsBusyControl), typeof(UIElement), typeof(EdgeBrowserControlBase));

        public static readonly DependencyProperty ScrollBarsEnabledProperty = DependencyProperty.Register(
            nameof(ScrollBarsEnabled), typeof(bool), typeof(EdgeBrowserControlBase), new PropertyMetadata(false));

        public static readonly DependencyProperty ResizeModeProperty = DependencyProperty.Register(
            nameof(ResizeMode), typeof(SizeToContent), typeof(EdgeBrowserControlBase),
            new FrameworkPropertyMetadata(default(SizeToContent), (d, _) => ((EdgeBrowserControlBase)d).ResizeControl()));

        /// <summary>
        /// Busy until the first page is shown.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            nameof(IsBusy), typeof(bool), typeof(EdgeBrowserControlBase),
            new FrameworkPropertyMetadata(true, (d, e) => ((EdgeBrowserControlBase)d).RaiseBusyChanged((bool)e.NewValue)));

        protected EdgeBrowserControlBase(EdgeBrowserConfiguration? configuration, string traceComponent)
        {
            Configuration = configuration;
            Tracer = ComponentTracer.Get(traceComponent);
        }

        public event Action<bool>? BusyChanged;

        public bool AllowNavigation
        {
            get => (bool)GetValue(AllowNavigationProperty);
            set => SetValue(AllowNavigationProperty, value);
        }

        public BrowserControlOptions BrowserOptions
        {
            get => (BrowserControlOptions)GetValue(BrowserOptionsProperty);
            set => SetValue(BrowserOptionsProperty, value);
        }

        public ContentProvider ContentProvider
        {
            get => (ContentProvider)GetValue(ContentProviderProperty);
            set => SetValue(ContentProviderProperty, value);
        }

        /// <summary>
        /// The size the control takes where <see cref="ResizeMode"/> does not size it to the page.
        /// </summary>
        public System.Drawing.Size DefaultClientSize
        {
            get => (System.Drawing.Size)GetValue(DefaultClientSizeProperty);
            set => SetValue(DefaultClientSizeProperty, value);
        }

        public UIElement IsBusyControl
        {
            get => (UIElement)GetValue(IsBusyControlProperty);
            set => SetValue(IsBusyControlProperty, value);
        }

        public bool ScrollBarsEnabled
        {
            get => (bool)GetValue(ScrollBarsEnabledProperty);
            set => SetValue(ScrollBarsEnabledProperty, value);
        }

        public SizeToContent ResizeMode
        {
            get => (SizeToContent)GetValue(ResizeModeProperty);
            set => SetValue(ResizeModeProperty, value);
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        protected EdgeBrowserConfiguration? Configuration { get; }

        protected ComponentTracer Tracer { get; }

        public abstract bool InvokeScriptFunction(string functionName, Action<string>? callback = null, bool canTraceFunctionName = true);

        public abstract bool InvokeScript(string script, Action<string>? callback = null);

        public abstract Task<NorveVia.UI.Framework.Eka.Optional.Option<string>> GetCurrentHtmlAsync();

        public abstract void RaiseCustomClickEvent();

        public virtual void Dispose()
        {
        }

        protected abstract void OnContentChanged();

        protected abstract void OnOptionsChanged(BrowserControlOptions oldValue, BrowserControlOptions newValue);

        protected abstract void ResizeControl();

        /// <summary>
        /// Runs on each change of <see cref="IsBusy"/>, before <see cref="BusyChanged"/> is raised.
        /// </summary>
        protected virtual void OnBusyChanged(bool isBusy)
        {
        }

        protected void TraceDebug(string message) => Tracer.TraceDebug(message);

        protected void TraceInformation(string message) => Tracer.TraceInformation(message);

        protected void TraceWarning(string message) => Tracer.TraceWarning(message);

        protected void TraceError(string message) => Tracer.TraceError(message);

        private void RaiseBusyChanged(bool isBusy)
        {
            OnBusyChanged(isBusy);
            BusyChanged?.Invoke(isBusy);
        }
    }
}
