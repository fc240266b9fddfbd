/*
 * Reusable tile control that exposes its header, description, footer, notification, help dialog,
 * illustration and extra settings as dependency properties, so a hosting view can set or bind each
 * one. Each CLR property is a thin wrapper over GetValue and SetValue on its registered property,
 * and bindings or styles that write the dependency property go straight to the property system
 * without passing through the wrappers. Only the footer visibility and help content register
 * explicit metadata; every other property starts out null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.Kis.UI.Visuals.Controls.StatusBar;

namespace NorveVia.Kis.UI.PerformanceTools.View.Tiles
{
    public partial class FilesTile : UserControl, IComponentConnector
    {
        public static readonly DependencyProperty AdditionalSettingsProperty =
            DependencyProperty.Register("AdditionalSettings", typeof(object), typeof(FilesTile));

        /// <summary>
        /// Registered as System.Enum, so a value from any enum type is accepted.
        /// </summary>
        public static readonly DependencyProperty IllustrationProperty =
            DependencyProperty.Register("Illustration", typeof(System.Enum), typeof(FilesTile));

        /// <summary>
        /// Values stored here must be strings or null even though the HeaderText wrapper accepts
        /// any object, since the property system checks the registered type.
        /// </summary>
        public static readonly DependencyProperty HeaderTextProperty =
            DependencyProperty.Register("HeaderText", typeof(string), typeof(FilesTile));

        public static readonly DependencyProperty DescriptionContentProperty =
            DependencyProperty.Register("DescriptionContent", typeof(object), typeof(FilesTile));

        public static readonly DependencyProperty FooterContentProperty =
            DependencyProperty.Register("FooterContent", typeof(object), typeof(FilesTile));

        /// <summary>
        /// The default of false gives the getter's cast to bool a non-null value to unbox before
        /// anything is set.
        /// </summary>
        public static readonly DependencyProperty IsFooterVisibleProperty =
            DependencyProperty.Register("IsFooterVisible", typeof(bool), typeof(FilesTile),
                new PropertyMetadata(false));

        public static readonly DependencyProperty NotificationContentProperty =
            DependencyProperty.Register("NotificationContent", typeof(object), typeof(FilesTile));

        /// <summary>
        /// Only a StatusBarHelpDialog or null can be stored, which keeps the getter's cast valid.
        /// </summary>
        public static readonly DependencyProperty HelpContentProperty =
            DependencyProperty.Register("HelpContent", typeof(StatusBarHelpDialog), typeof(FilesTile),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Internal field typed as this same class for a named markup element; it holds null until
        /// InitializeComponent connects it.
        /// </summary>
        internal FilesTile FilesTileUserControl;

        /// <summary>
        /// Internal status bar reference, likewise null until the markup is connected.
        /// </summary>
        internal StatusBarControl FilesTileStatusBarControl;

        public FilesTile()
        {
            InitializeComponent();
        }

        public object AdditionalSettings
        {
            get => GetValue(AdditionalSettingsProperty);
            set => SetValue(AdditionalSettingsProperty, value);
        }

        /// <summary>
        /// An unset value comes back as null through this cast.
        /// </summary>
        public System.Enum Illustration
        {
            get => (System.Enum)GetValue(IllustrationProperty);
            set => SetValue(IllustrationProperty, value);
        }

        /// <summary>
        /// Returns object even though the stored value is always a string or null.
        /// </summary>
        public object HeaderText
        {
            get => GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }

        public object DescriptionContent
        {
            get => GetValue(DescriptionContentProperty);
            set => SetValue(DescriptionContentProperty, value);
        }

        public object FooterContent
        {
            get => GetValue(FooterContentProperty);
            set => SetValue(FooterContentProperty, value);
        }

        /// <summary>
        /// Reads false until a host sets the property, because of the registered default.
        /// </summary>
        public bool IsFooterVisible
        {
            get => (bool)GetValue(IsFooterVisibleProperty);
            set => SetValue(IsFooterVisibleProperty, value);
        }

        public object NotificationContent
        {
            get => GetValue(NotificationContentProperty);
            set => SetValue(NotificationContentProperty, value);
        }

        public StatusBarHelpDialog HelpContent
        {
            get => (StatusBarHelpDialog)GetValue(HelpContentProperty);
            set => SetValue(HelpContentProperty, value);
        }
    }
}
