/*
 * Code-behind for a sealed WPF UserControl; its constructor only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    public sealed partial class LoggingSettingsView : UserControl
    {
        public LoggingSettingsView()
        {
            InitializeComponent();
        }
    }
}
