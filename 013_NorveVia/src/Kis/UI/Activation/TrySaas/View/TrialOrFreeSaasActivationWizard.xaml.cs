/*
 * Code-behind for a WPF user control; it only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Activation.TrySaas.View
{
    public partial class TrialOrFreeSaasActivationWizard : UserControl
    {
        public TrialOrFreeSaasActivationWizard()
        {
            InitializeComponent();
        }
    }
}
