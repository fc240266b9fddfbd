using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for PreviewingSettingsToRestorePage.xaml
    /// </summary>
    public sealed partial class PreviewingSettingsToRestorePage : UserControl
    {
        /// <summary>
        /// Creates instance of the <see cref="PreviewingSettingsToRestorePage" />.
        /// </summary>
        public PreviewingSettingsToRestorePage()
        {
            // This only loads the XAML markup; the page adds no code-behind behaviour beyond it.
            InitializeComponent();
        }
    }
}
