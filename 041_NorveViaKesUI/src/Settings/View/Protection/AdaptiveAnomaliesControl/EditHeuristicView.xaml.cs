/*
 * Code-behind for a view derived from ConfirmationSettingsControl; it adds nothing beyond loading
 * its XAML.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.AdaptiveAnomaliesControl
{
    using NorveVia.Kis.UI.Settings.UserControls;

    public partial class EditHeuristicView: ConfirmationSettingsControl
    {
        public EditHeuristicView()
        {
            InitializeComponent();
        }
    }
}
