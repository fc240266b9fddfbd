/*
 * Code-behind for a user control whose content comes entirely from its markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Support.View
{
    public partial class SendBetaFeedbackView : UserControl
    {
        public SendBetaFeedbackView()
        {
            InitializeComponent();
        }
    }
}
