using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Additional.Update
{
    /// <summary>
    /// Page of the update sources; the update settings launcher shows it with its view model, which it resolves itself.
    /// </summary>
    public partial class UpdateSourcePage : ConfirmationSettingsControl
    {
        public UpdateSourcePage()
        {
            InitializeComponent();
        }
    }
}
