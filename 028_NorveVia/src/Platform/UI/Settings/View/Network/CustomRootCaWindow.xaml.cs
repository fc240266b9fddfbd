/*
 * Code-behind for a WPF window whose constructor only loads its XAML content.
 */
using System.Windows;

namespace NorveVia.Platform.UI.Settings.View.Network {

    public partial class CustomRootCaWindow : Window {
        public CustomRootCaWindow() {
            InitializeComponent();
        }
    }
}
