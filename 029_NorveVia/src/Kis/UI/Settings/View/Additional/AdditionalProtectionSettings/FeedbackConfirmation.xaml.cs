using System.Windows;

namespace NorveVia.Kis.UI.Settings.View.Additional.AdditionalProtectionSettings
{
    /// <summary>
    /// The window that asks the user to join the reputation network; its view model is
    /// FeedbackConfirmationViewModel.
    /// </summary>
    public partial class FeedbackConfirmation : Window
    {
        public FeedbackConfirmation()
        {
            InitializeComponent();
        }
    }
}
