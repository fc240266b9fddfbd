/*
 * Code-behind for the feedback detail dialog; it only loads its XAML.
 */
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Ksde.UI.Feedback.View
{
    public partial class VpnFeedbackDetailDialog : InteractivityDialog
    {
        public VpnFeedbackDetailDialog()
        {
            InitializeComponent();
        }
    }
}
