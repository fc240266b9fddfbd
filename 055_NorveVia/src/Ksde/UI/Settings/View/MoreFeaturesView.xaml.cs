/*
 * Code-behind for a wizard page defined in XAML; the constructor only loads the markup.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Ksde.UI.Settings.View
{
    /// <summary>
    /// Interaction logic for MoreFeaturesView.xaml
    /// </summary>
    public partial class MoreFeaturesView : WizardPage
    {
        public MoreFeaturesView()
        {
            InitializeComponent();
        }
    }
}
