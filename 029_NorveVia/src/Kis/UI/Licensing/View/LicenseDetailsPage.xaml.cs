using System.Windows.Controls;

namespace NorveVia.Kis.UI.Licensing.View
{
    public partial class LicenseDetailsPage : UserControl
    {
        public LicenseDetailsPage()
        {
            this.InitializeComponent();
        }
    }
}
