/*
 * Code-behind for a WPF window that only loads its XAML markup.
 */
using System.Windows;

namespace NorveVia.Kart.UI.Registration.View
{
    public sealed partial class RegistrationBackgroundWindow : Window
    {
        public RegistrationBackgroundWindow() => InitializeComponent();
    }
}
