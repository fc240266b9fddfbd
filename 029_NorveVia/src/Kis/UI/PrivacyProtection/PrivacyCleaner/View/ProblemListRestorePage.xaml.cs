using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for ProblemListRestorePage.xaml
    /// </summary>
    public partial class ProblemListRestorePage : UserControl
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public ProblemListRestorePage()
        {
            // This only loads the XAML markup; there is no further code-behind logic.
            InitializeComponent();
        }
    }
}
