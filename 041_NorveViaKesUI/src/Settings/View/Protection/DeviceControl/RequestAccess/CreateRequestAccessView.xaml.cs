/*
 * Code-behind for a wizard page deriving from WizardPage; its constructor does nothing beyond
 * loading the XAML markup.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.RequestAccess
{
    /// <summary>
    /// Interaction logic for CreateRequestAccessView.xaml
    /// </summary>
    public partial class CreateRequestAccessView: WizardPage
    {
        public CreateRequestAccessView()
        {
            InitializeComponent();
        }
    }
}
