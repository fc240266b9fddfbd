/*
 * View derived from ConfirmationSettingsControl whose own code does nothing but load its XAML
 * markup.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.AdaptiveAnomaliesControl
{
    using NorveVia.Kis.UI.Settings.UserControls;

    public partial class HeuristicExclusionView: ConfirmationSettingsControl
    {
        public HeuristicExclusionView()
        {
            InitializeComponent();
        }
    }
}
