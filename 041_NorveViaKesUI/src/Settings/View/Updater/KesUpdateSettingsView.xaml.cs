/*
 * Code-behind for a ConfirmationSettingsControl view; the constructor only loads the XAML content
 * and adds no other logic.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Updater
{
    /// <summary>
    /// Interaction logic for KesUpdateSettingsView.xaml
    /// </summary>
    public partial class KesUpdateSettingsView : ConfirmationSettingsControl
    {
        public KesUpdateSettingsView()
        {
            InitializeComponent();
        }
    }
}
