/*
 * Code-behind for the log-collecting wait page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Setup.UI.Shell.Pages.View
{
    public partial class WaitLogsCollectingPage : UserControl
    {
        public WaitLogsCollectingPage()
        {
            InitializeComponent();
        }
    }
}
