/*
 * Code-behind for a wizard page whose content is defined in its XAML; the constructor only loads
 * that markup.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Ksde.UI.Settings.View
{
    /// <summary>
    /// Interaction logic for InsecureWiFiSettingsView.xaml
    /// </summary>
    public partial class InsecureWiFiSettingsView : WizardPage
    {
        public InsecureWiFiSettingsView()
        {
            InitializeComponent();
        }
    }
}
