using System.Windows.Controls;

namespace NorveVia.Kis.UI.PerformanceTools.View.Common
{
    /// <summary>
    /// The progress page of the performance tools' scans and fixes; its view model is TaskProgressViewModelEx.
    /// </summary>
    public partial class ProgressPage : UserControl
    {
        public ProgressPage()
        {
            InitializeComponent();
        }
    }
}
