using System.Windows.Controls;

namespace NorveVia.Kis.UI.Scan.View
{
    /// <summary>
    /// The scan tasks page of the main window; its view model is ScanTaskManagerViewModel.
    /// </summary>
    public partial class ScanTaskManager : UserControl
    {
        public ScanTaskManager()
        {
            InitializeComponent();
        }
    }
}
