/*
 * A plain WPF user control whose code does nothing beyond loading its XAML when it is created.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.MailAntivirus
{
    /// <summary>
    /// Interaction logic for MailAvAdvancedSettingsPage.xaml
    /// </summary>
    public partial class MailAvAdvancedSettingsPage : UserControl
    {
        public MailAvAdvancedSettingsPage()
        {
            // Builds the element tree from the markup.
            InitializeComponent();
        }
    }
}
