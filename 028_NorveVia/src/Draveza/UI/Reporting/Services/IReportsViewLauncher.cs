/*
 * Opens either the new reports view with the given show parameters, or the reports and quarantine
 * settings.
 */
using NorveVia.Platform.UI.Reporting.ViewModel.NewReports;

namespace NorveVia.Kis.UI.Reporting.Services
{
    public interface IReportsViewLauncher
    {
        void ShowNewReports(ReportsShowParameters reportsShowParameters);
        
        void ShowReportsAndQuarantineSettings();
    }
}
