/*
 * Code-behind for a WPF window that only loads its XAML-defined content and has no logic of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kart.UI.Registration.View
{
    /// <summary>
    /// Interaction logic for RegistrationBackgroundWindow.xaml
    /// </summary>
    public sealed partial class RegistrationBackgroundWindow : Window
    {
        public RegistrationBackgroundWindow()
        {
            InitializeComponent();
        }
    }
}
