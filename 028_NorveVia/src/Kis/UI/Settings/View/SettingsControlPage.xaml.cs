using System.Windows.Controls;

namespace NorveVia.Kis.UI.Settings.View
{
    /// <summary>
    /// Settings page that the endpoint navigator opens in the main window; its view model comes
    /// from the view/view-model factory the module registers.
    /// </summary>
    public partial class SettingsControlPage : UserControl
    {
        public SettingsControlPage()
        {
            InitializeComponent();
        }
    }
}
