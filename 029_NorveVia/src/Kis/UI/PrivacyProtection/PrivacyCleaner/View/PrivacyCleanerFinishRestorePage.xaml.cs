using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for PrivacyCleanerFinishRestorePage.xaml
    /// </summary>
    public partial class PrivacyCleanerFinishRestorePage : UserControl
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public PrivacyCleanerFinishRestorePage()
        {
            // This only loads the XAML markup; there is no further code-behind logic.
            InitializeComponent();
        }
    }
}
