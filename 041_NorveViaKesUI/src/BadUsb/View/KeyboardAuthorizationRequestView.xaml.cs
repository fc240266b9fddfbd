/*
 * Code-behind for a WPF window; constructing it only loads the layout defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.BadUsb.View
{
    /// <summary>
    /// Interaction logic for KeyboardAuthorizationRequestView.xaml
    /// </summary>
    public partial class KeyboardAuthorizationRequestView: Window
    {
        public KeyboardAuthorizationRequestView()
        {
            InitializeComponent();
        }
    }
}
