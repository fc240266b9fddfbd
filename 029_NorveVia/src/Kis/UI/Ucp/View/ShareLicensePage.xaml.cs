using System.Windows.Controls;

namespace NorveVia.Kis.UI.Ucp.View
{
    /// <summary>
    /// The share-licence (mobile protection) page of the main window; its view model is ShareLicensePageViewModel.
    /// </summary>
    public partial class ShareLicensePage : UserControl
    {
        public ShareLicensePage()
        {
            InitializeComponent();
        }
    }
}
