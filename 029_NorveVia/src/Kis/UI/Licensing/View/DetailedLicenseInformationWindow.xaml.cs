using System.Windows;

namespace NorveVia.Kis.UI.Licensing.View
{
    public partial class DetailedLicenseInformationWindow : Window
    {
        public DetailedLicenseInformationWindow()
        {
            this.InitializeComponent();
        }
    }
}
