using NorveVia.Kis.UI.ParentalControl.Service;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Computer
{
    /// <summary>
    /// Today's computer usage on the account page; the page's components start and stop its auto
    /// update with the other statistics view models.
    /// </summary>
    public sealed class ComputerUsageStatisticsViewModel : AutoUpdateStatisticsViewModel
    {
        public ComputerUsageStatisticsViewModel(ParentalControlReportStatisticsForToday parentalControlReportStatistics)
            : base(parentalControlReportStatistics)
        {
        }
    }
}
