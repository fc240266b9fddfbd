/*
 * Code-behind for a WPF window that only loads its XAML markup.
 */
using System.Windows;

namespace NorveVia.Platform.UI.Settings.View.Protection.ApplicationControl {
    public partial class ResourcesManagerWindow : Window {
        public ResourcesManagerWindow() {
            InitializeComponent();
        }
    }
}
