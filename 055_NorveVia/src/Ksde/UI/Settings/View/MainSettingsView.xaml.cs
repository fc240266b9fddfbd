/*
 * Code-behind for a wizard page; the constructor loads its XAML markup.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Ksde.UI.Settings.View
{
    public partial class MainSettingsView : WizardPage
    {
        public MainSettingsView()
        {
            InitializeComponent();
        }
    }
}
