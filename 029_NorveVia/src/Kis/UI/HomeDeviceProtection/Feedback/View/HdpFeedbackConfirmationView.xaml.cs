/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Feedback.View
{
    public partial class HdpFeedbackConfirmationView : UserControl
    {
        public HdpFeedbackConfirmationView()
        {
            InitializeComponent();
        }
    }
}
