using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Interface
{
    /// <summary>
    /// Settings page of the mail notifications (the settings navigator opens it); the Kes and Kis modules register it with its view model.
    /// </summary>
    public partial class MailNotificationSettingsPage : ConfirmationSettingsControl
    {
        public MailNotificationSettingsPage()
        {
            InitializeComponent();
        }
    }
}
