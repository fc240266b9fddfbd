using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for SearchingRestorePage.xaml
    /// </summary>
    public partial class SearchingRestorePage : UserControl
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public SearchingRestorePage()
        {
            // This loads the XAML markup; the page has no other code-behind logic.
            InitializeComponent();
        }
    }
}
