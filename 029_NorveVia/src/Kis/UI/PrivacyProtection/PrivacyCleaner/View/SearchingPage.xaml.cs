using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for SearchingPage.xaml
    /// </summary>
    public sealed partial class SearchingPage : UserControl
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public SearchingPage()
        {
            // This loads the XAML markup; the page has no other code-behind logic.
            InitializeComponent();
        }
    }
}
