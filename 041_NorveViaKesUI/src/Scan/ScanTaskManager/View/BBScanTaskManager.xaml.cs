using System.Windows.Controls;

namespace NorveVia.Kes.UI.Scan.ScanTaskManager.View
{
    /// <summary>
    /// The Kes scan task manager page that the scan launcher shows in the main window and the focus
    /// provider looks for (plainest view: no file held it).
    /// </summary>
    public partial class BBScanTaskManager : UserControl
    {
        public BBScanTaskManager()
        {
            InitializeComponent();
        }
    }
}
