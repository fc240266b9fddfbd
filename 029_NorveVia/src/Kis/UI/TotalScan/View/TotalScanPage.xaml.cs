using System.Windows.Controls;

namespace NorveVia.Kis.UI.TotalScan.View
{
    /// <summary>
    /// The total scan page of the main window; its view model is TotalScanPageViewModel.
    /// </summary>
    public partial class TotalScanPage : UserControl
    {
        public TotalScanPage()
        {
            InitializeComponent();
        }
    }
}
