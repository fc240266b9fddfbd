using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for CleaningPage.xaml
    /// </summary>
    public sealed partial class CleaningPage : UserControl
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public CleaningPage()
        {
            // This loads the XAML markup; the page has no other code-behind logic.
            InitializeComponent();
        }
    }
}
