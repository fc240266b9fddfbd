using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Additional.ThreatsAndExclusions
{
    /// <summary>
    /// Settings page of threats and exclusions; the Kes and Kis modules register it with its view model.
    /// </summary>
    public partial class ThreatsAndExclusionsSettingsPage : ConfirmationSettingsControl
    {
        public ThreatsAndExclusionsSettingsPage()
        {
            InitializeComponent();
        }
    }
}
