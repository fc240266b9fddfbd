using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Support.View
{
    /// <summary>
    /// The page that sends a problem report (the view launcher's ShowSupportSendReport).
    /// </summary>
    public partial class SendReportView : UserControl
    {
        public SendReportView()
        {
            InitializeComponent();
        }
    }
}
