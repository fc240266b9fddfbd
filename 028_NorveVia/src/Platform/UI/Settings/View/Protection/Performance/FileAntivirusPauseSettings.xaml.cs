/*
 * A settings control built on ConfirmationSettingsControl that only loads its XAML layout on
 * construction.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Platform.UI.Settings.View.Protection.Performance
{
    /// <summary>
    /// Interaction logic for FileAntivirusPauseSettings.xaml
    /// </summary>
    public partial class FileAntivirusPauseSettings : ConfirmationSettingsControl
    {
        public FileAntivirusPauseSettings()
        {
            // Loads the markup's element tree.
            InitializeComponent();
        }
    }
}
