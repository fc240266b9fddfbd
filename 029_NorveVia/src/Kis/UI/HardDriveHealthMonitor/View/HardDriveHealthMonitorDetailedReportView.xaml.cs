using System.Windows.Controls;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.View
{
    /// <summary>
    /// The detailed report page of the hard drive health monitor, shown in the main window; its view model is HardDriveHealthMonitorDetailedReportViewModel.
    /// </summary>
    public partial class HardDriveHealthMonitorDetailedReportView : UserControl
    {
        public HardDriveHealthMonitorDetailedReportView()
        {
            InitializeComponent();
        }
    }
}
