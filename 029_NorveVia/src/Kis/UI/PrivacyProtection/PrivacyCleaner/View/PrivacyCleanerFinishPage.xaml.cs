using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for PrivacyCleanerFinishPage.xaml
    /// </summary>
    public partial class PrivacyCleanerFinishPage : UserControl
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public PrivacyCleanerFinishPage()
        {
            // This only loads the XAML markup; there is no further code-behind logic.
            InitializeComponent();
        }
    }
}
