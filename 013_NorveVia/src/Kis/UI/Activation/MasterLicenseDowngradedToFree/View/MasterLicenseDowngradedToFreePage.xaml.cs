/*
 * Code-behind for the downgraded-to-free page; it only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Activation.MasterLicenseDowngradedToFree.View
{
    public partial class MasterLicenseDowngradedToFreePage : UserControl
    {
        public MasterLicenseDowngradedToFreePage()
        {
            this.InitializeComponent();
        }
    }
}
