using System.Windows;

namespace NorveVia.UI.Platform.Views.SendTroubles.View
{
    /// <summary>
    /// The window with the privacy policy of the troubleshooting report; the support launcher opens it through the window launcher.
    /// </summary>
    public partial class SendTroublesPrivacyPolicyView : Window
    {
        public SendTroublesPrivacyPolicyView()
        {
            InitializeComponent();
        }
    }
}
