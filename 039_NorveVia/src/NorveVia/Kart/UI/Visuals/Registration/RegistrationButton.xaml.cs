/*
 * Code-behind for a user control that exposes a bindable Command dependency property, so markup
 * can attach an ICommand to the registration button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorveVia.Kart.UI.Visuals.Registration
{
    public partial class RegistrationButton : UserControl
    {
        public RegistrationButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The metadata default is null, so the control has no command until one is set or bound.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(RegistrationButton), new PropertyMetadata(null));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
    }
}
