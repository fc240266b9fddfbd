/*
 * A sealed WPF user control, so no other class can derive from it, whose constructor only loads
 * its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.WebAntivirus
{
    /// <summary>
    /// Interaction logic for WebAntivirusAdvancedSettingsPage.xaml
    /// </summary>
    public sealed partial class WebAntivirusAdvancedSettingsPage : UserControl
    {
        public WebAntivirusAdvancedSettingsPage()
        {
            // Builds the element tree from the markup.
            InitializeComponent();
        }
    }
}
