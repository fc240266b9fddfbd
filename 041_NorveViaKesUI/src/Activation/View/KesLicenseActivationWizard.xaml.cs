/*
 * Hosts the activation wizard in a Prism region; KeepAlive false lets Prism remove it from the
 * region once it is deactivated.
 */
using System.Windows.Controls;
using Prism.Regions;

namespace NorveVia.Kes.UI.Activation.View
{
    public partial class KesLicenseActivationWizard : UserControl, IRegionMemberLifetime
    {
        public KesLicenseActivationWizard()
        {
            InitializeComponent();
        }

        public bool KeepAlive => false;
    }
}
