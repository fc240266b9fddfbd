/*
 * Code-behind for a wizard page defined in XAML; the constructor only loads the markup.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Ksde.UI.Settings.View
{
    /// <summary>
    /// Interaction logic for DnsSettingsView.xaml
    /// </summary>
    public partial class DnsSettingsView : WizardPage
    {
        public DnsSettingsView()
        {
            InitializeComponent();
        }
    }
}
