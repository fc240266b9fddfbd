using System.Windows;

namespace NorveVia.Kis.UI.Reporting.View
{
    /// <summary>
    /// The reports window; the modules register it with ReportsListViewModel as its view model.
    /// The plainest markup: no markup of this window is here, so it opens empty.
    /// </summary>
    public partial class NewReportsWindow : Window
    {
        public NewReportsWindow()
        {
            InitializeComponent();
        }
    }
}
