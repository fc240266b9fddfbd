/*
 * Base for report view models that share one statistics object and pass start and stop of its
 * automatic refresh through to it. Subclasses read the protected field, and the constructor
 * rejects a null statistics object before storing it.
 */
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports
{
    public abstract class AutoUpdateStatisticsViewModel : BaseViewModel
    {
        protected readonly ParentalControlReportStatistics ParentalControlReportStatistics;

        protected AutoUpdateStatisticsViewModel(ParentalControlReportStatistics parentalControlReportStatistics)
        {
            parentalControlReportStatistics.ArgumentIsNotNull(nameof(parentalControlReportStatistics));
            ParentalControlReportStatistics = parentalControlReportStatistics;
        }

        public void StartAutoUpdate()
        {
            ParentalControlReportStatistics.StartAutoUpdate();
        }

        public void StopAutoUpdate()
        {
            ParentalControlReportStatistics.StopAutoUpdate();
        }
    }
}
