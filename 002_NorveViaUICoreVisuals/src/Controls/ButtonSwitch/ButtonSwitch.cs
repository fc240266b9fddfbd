using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorveVia.UI.Core.Visuals.Controls.ButtonSwitch
{
    /// <summary>
    /// A pair of back/forward buttons; its template binds the left and right buttons to
    /// <see cref="LeftCommand"/> and <see cref="RightCommand"/>.
    /// </summary>
    public class ButtonSwitch : Control
    {
        public static readonly DependencyProperty LeftCommandProperty =
            DependencyProperty.Register("LeftCommand", typeof(ICommand), typeof(ButtonSwitch));

        public static readonly DependencyProperty RightCommandProperty =
            DependencyProperty.Register("RightCommand", typeof(ICommand), typeof(ButtonSwitch));

        static ButtonSwitch()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonSwitch), new FrameworkPropertyMetadata(typeof(ButtonSwitch)));
        }

        public ICommand LeftCommand
        {
            get => (ICommand)GetValue(LeftCommandProperty);
            set => SetValue(LeftCommandProperty, value);
        }

        public ICommand RightCommand
        {
            get => (ICommand)GetValue(RightCommandProperty);
            set => SetValue(RightCommandProperty, value);
        }
    }
}
