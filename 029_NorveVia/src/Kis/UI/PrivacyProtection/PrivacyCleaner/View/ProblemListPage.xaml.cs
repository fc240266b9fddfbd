using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for ProblemListPage.xaml
    /// </summary>
    public partial class ProblemListPage : UserControl
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public ProblemListPage()
        {
            // This loads the XAML markup; the page has no other code-behind logic.
            InitializeComponent();
        }
    }
}
