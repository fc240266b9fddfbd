using System.Windows.Controls;

namespace NorveVia.Kis.UI.Settings.View.Additional.AdditionalProtectionSettings
{
    /// <summary>
    /// The main-window page with the KSN agreement text; its view model is
    /// FeedbackAgreementKSNViewModel.
    /// </summary>
    public partial class FeedbackAgreementKSN : UserControl
    {
        public FeedbackAgreementKSN()
        {
            InitializeComponent();
        }
    }
}
