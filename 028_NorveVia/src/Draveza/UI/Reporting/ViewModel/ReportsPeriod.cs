/*
 * Report time ranges from Day 0 to All 4, followed by Custom 5.
 */
namespace NorveVia.Kis.UI.Reporting.ViewModel
{
    public enum ReportsPeriod
    {
        Day,
        Week,
        Month,
        Year,
        All,
        
        Custom
	}
}
