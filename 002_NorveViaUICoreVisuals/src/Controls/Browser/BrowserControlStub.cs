/*
 * Declares the WPF dependency properties, CLR wrappers and constructors of the browser control,
 * while its script, HTML, resize and change-notification overrides do no work. Settings such as
 * navigation, scroll bars, resize mode, busy state and options live in the dependency property
 * system, so bindings and styles can set them and GetValue falls back to the registered defaults
 * when nothing has set them. Script calls report success without running anything or invoking the
 * callback, and HTML retrieval completes at once with no value. Construction hands the optional
 * Edge configuration and a trace component to the base class before loading the markup part.
 */
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Optional;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows;

namespace NorveVia.UI.Core.Visuals.Controls.Browser
{
    [SuppressMessage("ReSharper", "IdentifierTypo")]
    [SuppressMessage("ReSharper", "RedundantOverriddenMember")]
    public partial class BrowserControl
    {
        // =============================================================================================================
        // DEPENDENCY PROPERTIES and EVENTS
        // =============================================================================================================

        public static readonly DependencyProperty ScrollBarsEnabledProperty = DependencyProperty.Register(nameof(ScrollBarsEnabled), typeof(bool), typeof(BrowserControl), new PropertyMetadata(false));
        /// <summary>
        /// Navigation is allowed by default, whereas ScrollBarsEnabled above starts false.
        /// </summary>
        public static readonly DependencyProperty AllowNavigationProperty = DependencyProperty.Register(nameof(AllowNavigation), typeof(bool), typeof(BrowserControl), new PropertyMetadata(true));
        /// <summary>
        /// Uses the WPF SizeToContent enum and defaults to Manual.
        /// </summary>
        public static readonly DependencyProperty ResizeModeProperty = DependencyProperty.Register(nameof(ResizeMode), typeof(SizeToContent), typeof(BrowserControl), new PropertyMetadata(SizeToContent.Manual));
        /// <summary>
        /// Uses the System.Drawing size type rather than the WPF Size; the default is 0 by 0.
        /// </summary>
        public static readonly DependencyProperty DefaultClientSizeProperty = DependencyProperty.Register(nameof(DefaultClientSize), typeof(System.Drawing.Size), typeof(BrowserControl), new PropertyMetadata(new System.Drawing.Size()));
        /// <summary>
        /// Starts true, and AffectsArrange makes each change request a new arrange pass of the
        /// layout.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(nameof(IsBusy), typeof(bool), typeof(BrowserControl), new FrameworkPropertyMetadata(true) { AffectsArrange = true });
        /// <summary>
        /// No metadata is given, so the value is null until an element is assigned.
        /// </summary>
        public static readonly DependencyProperty IsBusyControlProperty = DependencyProperty.Register(nameof(IsBusyControl), typeof(UIElement), typeof(BrowserControl));
        /// <summary>
        /// AffectsRender invalidates rendering whenever the options change; the default is null.
        /// </summary>
        public static readonly DependencyProperty BrowserOptionsProperty =
            DependencyProperty.Register(nameof(BrowserOptions), typeof(BrowserControlOptions), typeof(BrowserControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Like BrowserOptions, the default is null and each change invalidates rendering.
        /// </summary>
        public static readonly DependencyProperty ContentProviderProperty =
            DependencyProperty.Register(
                nameof(ContentProvider),
                typeof(ContentProvider),
                typeof(BrowserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public event Action<bool>? BusyChanged;

        // =============================================================================================================
        // CONSTRUCTORS
        // =============================================================================================================

        public BrowserControl() : this(null)
        {
        }

        /// <summary>
        /// The configuration may be null when the parameterless constructor chains here; it goes to
        /// the base constructor together with the trace component.
        /// </summary>
        public BrowserControl(EdgeBrowserConfiguration? edgeBrowserConfiguration) : base(edgeBrowserConfiguration, CoreTraceComponents.WebBrowserSelector)
        {
            // Loads the markup-defined content of this partial class.
            InitializeComponent();
        }

        // =============================================================================================================
        // PROPERTIES
        // =============================================================================================================

        public bool AllowNavigation
        {
            // Unboxes the stored value, which is the registered default true until something sets
            // it.
            get => (bool)GetValue(AllowNavigationProperty);
            set => SetValue(AllowNavigationProperty, value);
        }

        public BrowserControlOptions BrowserOptions
        {
            // Returns null until a value is set, because the registered default is null.
            get => (BrowserControlOptions)GetValue(BrowserOptionsProperty);
            set => SetValue(BrowserOptionsProperty, value);
        }

        public ContentProvider ContentProvider
        {
            get => (ContentProvider)GetValue(ContentProviderProperty);
            set => SetValue(ContentProviderProperty, value);
        }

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
            // Reads true before anything sets it, matching the registered default.
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        // =============================================================================================================
        // PUBLIC METHODS
        // =============================================================================================================

        public override bool InvokeScriptFunction(string functionName, Action<string>? callback = null, bool canTraceFunctionName = true)
        {
            // Reports success without running the function and without calling the callback, so
            // code waiting on the callback receives nothing.
            return true;
        }
        
        public override bool InvokeScript(string script, Action<string>? callback = null) => true;

        /// <summary>
        /// Completes synchronously with Option None, so awaiting callers always see no HTML.
        /// </summary>
        public override Task<global::NorveVia.UI.Framework.Eka.Optional.Option<string>> GetCurrentHtmlAsync() => Task.FromResult(global::NorveVia.UI.Framework.Eka.Optional.Option<string>.None);
        public override void RaiseCustomClickEvent()
        {
            
        }

        /// <summary>
        /// Releases nothing.
        /// </summary>
        public void Dispose()
        {
        }

        // =============================================================================================================
        // PROTECTED METHODS
        // =============================================================================================================

        protected override void OnContentChanged()
        {
        }

        protected override void OnOptionsChanged(BrowserControlOptions oldValue, BrowserControlOptions newValue)
        {
        }

        /// <summary>
        /// Ignores busy changes, and BusyChanged is not raised here.
        /// </summary>
        protected override void OnBusyChanged(bool isBusy)
        {
        }

        /// <summary>
        /// No resizing is done, so ResizeMode and DefaultClientSize have no effect through this
        /// method.
        /// </summary>
        protected override void ResizeControl()
        {
        }
    }
}
