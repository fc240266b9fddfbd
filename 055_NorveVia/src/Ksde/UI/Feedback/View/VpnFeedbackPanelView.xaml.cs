/*
 * Code-behind for the feedback panel; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Feedback.View
{
    public partial class VpnFeedbackPanelView : UserControl
    {
        public VpnFeedbackPanelView()
        {
            InitializeComponent();
        }
    }
}
