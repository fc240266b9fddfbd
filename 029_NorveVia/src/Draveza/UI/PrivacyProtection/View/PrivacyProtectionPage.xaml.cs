using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.View
{
    /// <summary>
    /// The privacy protection page of the main window; its view model is PrivacyProtectionViewModel.
    /// </summary>
    public partial class PrivacyProtectionPage : UserControl
    {
        public PrivacyProtectionPage()
        {
            InitializeComponent();
        }
    }
}
