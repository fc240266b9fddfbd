namespace NorveVia.Ksde.UI.Common.Controls
{
    /// <summary>
    /// Interaction logic for TutorialIslandButton.xaml
    /// </summary>
    public sealed partial class TutorialIslandButton : System.Windows.Controls.UserControl
    {
        public TutorialIslandButton()
        {
            // Loads this control's markup, which must happen before the named element Root is
            // used.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Caption Dependency Property
        /// </summary>
        public static readonly System.Windows.DependencyProperty CaptionProperty =
            System.Windows.DependencyProperty.Register("Caption", typeof(string), typeof(TutorialIslandButton),
                new System.Windows.PropertyMetadata((global::System.Object)null));
        
        /// <summary>
        /// Caption is Text Property
        /// </summary>
        public string Caption
        {
            // Returns null until a caption is set, since the registered default is null.
            get { return (string)base.GetValue(CaptionProperty); }
            // XAML and bindings set the value through the dependency property system without
            // calling this setter, so logic added here would not run for them.
            set { base.SetValue(CaptionProperty, value); }
        }
        
        /// <summary>
        /// Command Dependency Property
        /// </summary>
        public static readonly System.Windows.DependencyProperty CommandProperty =
            System.Windows.DependencyProperty.Register("Command", typeof(System.Windows.Input.ICommand), typeof(TutorialIslandButton),
                new System.Windows.PropertyMetadata((global::System.Object)null));
        
        /// <summary>
        /// Command is the command invoked by the button
        /// </summary>
        public System.Windows.Input.ICommand Command
        {
            // Null until a command is set or bound, since the registered default is null.
            get { return (System.Windows.Input.ICommand)base.GetValue(CommandProperty); }
            set { base.SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Icon Dependency Property
        /// </summary>
        public static readonly System.Windows.DependencyProperty IconProperty =
            System.Windows.DependencyProperty.Register("Icon", typeof(NorveVia.UI.Framework.UiKit.Icons.UIKitIcon_16), typeof(TutorialIslandButton),
                new System.Windows.PropertyMetadata(default(NorveVia.UI.Framework.UiKit.Icons.UIKitIcon_16)));

        /// <summary>
        /// Icon is the icon shown on the button
        /// </summary>
        public NorveVia.UI.Framework.UiKit.Icons.UIKitIcon_16 Icon
        {
            get { return (NorveVia.UI.Framework.UiKit.Icons.UIKitIcon_16)base.GetValue(IconProperty); }
            set { base.SetValue(IconProperty, value); }
        }
    }
}
