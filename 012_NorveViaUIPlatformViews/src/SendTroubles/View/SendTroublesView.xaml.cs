using System.Windows;

namespace NorveVia.UI.Platform.Views.SendTroubles.View
{
    /// <summary>
    /// The window in which the user sends a troubleshooting report; the support launcher opens it through the window launcher.
    /// </summary>
    public partial class SendTroublesView : Window
    {
        public SendTroublesView()
        {
            InitializeComponent();
        }
    }
}
