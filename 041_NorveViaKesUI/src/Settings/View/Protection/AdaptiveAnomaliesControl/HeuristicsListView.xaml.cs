/*
 * ConfirmationSettingsControl subclass with no added members; its constructor only loads the XAML
 * markup.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.AdaptiveAnomaliesControl
{
    using NorveVia.Kis.UI.Settings.UserControls;

    public partial class HeuristicsListView: ConfirmationSettingsControl
    {
        public HeuristicsListView()
        {
            InitializeComponent();
        }
    }
}
