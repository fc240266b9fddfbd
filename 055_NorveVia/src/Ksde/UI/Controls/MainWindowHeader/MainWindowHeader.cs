/*
 * A header content control that stores settings for its template as dependency properties: whether
 * a header is shown, a brush for header text, the opacity and styles of the window buttons, a
 * replacement close command and a statistics name for the close button. It has no logic beyond
 * holding these values for its default style.
 */
#nullable disable
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Ksde.UI.Controls.MainWindowHeader;

namespace NorveVia.Ksde.UI.Controls.MainWindowHeader
{
    public sealed class MainWindowHeader : ContentControl
    {
        /// <summary>
        /// Defaults to false until a caller or style sets it.
        /// </summary>
        public static readonly DependencyProperty HasHeaderProperty =
            DependencyProperty.Register(nameof(HasHeader), typeof(bool), typeof(MainWindowHeader),
                new PropertyMetadata(false));

        /// <summary>
        /// Registered as attached rather than as a normal property, so any element, such as a child
        /// inside the header, can carry its own value. Read and write it only through the static
        /// GetHeaderForeground and SetHeaderForeground, because there is no instance property.
        /// </summary>
        public static readonly DependencyProperty HeaderForegroundProperty =
            DependencyProperty.RegisterAttached("HeaderForeground", typeof(Brush), typeof(MainWindowHeader));

        /// <summary>
        /// No metadata is given, so the value starts at 0.0, the default for double, until a style
        /// or caller sets it.
        /// </summary>
        public static readonly DependencyProperty ButtonsOpacityProperty =
            DependencyProperty.Register(nameof(ButtonsOpacity), typeof(double), typeof(MainWindowHeader));

        public static readonly DependencyProperty CustomCloseCommandProperty =
            DependencyProperty.Register(nameof(CustomCloseCommand), typeof(ICommand), typeof(MainWindowHeader));

        public static readonly DependencyProperty MinimizeButtonStyleProperty =
            DependencyProperty.Register(nameof(MinimizeButtonStyle), typeof(Style), typeof(MainWindowHeader));

        public static readonly DependencyProperty CloseButtonStyleProperty =
            DependencyProperty.Register(nameof(CloseButtonStyle), typeof(Style), typeof(MainWindowHeader));

        public static readonly DependencyProperty CloseButtonUiStatisitcsNameProperty =
            DependencyProperty.Register(nameof(CloseButtonUiStatisitcsName), typeof(string),
                typeof(MainWindowHeader));

        static MainWindowHeader()
        {
            // Makes WPF look up a theme style keyed by MainWindowHeader, so that style supplies
            // the template instead of ContentControl's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MainWindowHeader),
                new FrameworkPropertyMetadata(typeof(MainWindowHeader)));
        }

        public bool HasHeader
        {
            get => (bool)GetValue(HasHeaderProperty);
            set => SetValue(HasHeaderProperty, value);
        }

        /// <summary>
        /// The cast expects a Brush or null, which the registered property type enforces.
        /// </summary>
        public static Brush GetHeaderForeground(DependencyObject obj) =>
            (Brush)obj.GetValue(HeaderForegroundProperty);

        public static void SetHeaderForeground(DependencyObject obj, Brush value) =>
            obj.SetValue(HeaderForegroundProperty, value);

        public double ButtonsOpacity
        {
            get => (double)GetValue(ButtonsOpacityProperty);
            set => SetValue(ButtonsOpacityProperty, value);
        }

        public ICommand CustomCloseCommand
        {
            get => (ICommand)GetValue(CustomCloseCommandProperty);
            set => SetValue(CustomCloseCommandProperty, value);
        }

        public Style MinimizeButtonStyle
        {
            get => (Style)GetValue(MinimizeButtonStyleProperty);
            set => SetValue(MinimizeButtonStyleProperty, value);
        }

        public Style CloseButtonStyle
        {
            get => (Style)GetValue(CloseButtonStyleProperty);
            set => SetValue(CloseButtonStyleProperty, value);
        }

        public string CloseButtonUiStatisitcsName
        {
            get => (string)GetValue(CloseButtonUiStatisitcsNameProperty);
            set => SetValue(CloseButtonUiStatisitcsNameProperty, value);
        }
    }
}
