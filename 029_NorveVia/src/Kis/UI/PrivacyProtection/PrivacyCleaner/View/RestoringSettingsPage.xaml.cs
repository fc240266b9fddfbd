using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for RestoringSettingsPage.xaml
    /// </summary>
    public sealed partial class RestoringSettingsPage : UserControl
    {
        /// <summary>
        /// Creates instance of the <see cref="RestoringSettingsPage" />.
        /// </summary>
        public RestoringSettingsPage()
        {
            // This only loads the XAML markup; the page adds no code-behind behaviour of its own.
            InitializeComponent();
        }
    }
}
