/*
 * Network monitor time ranges, numbered implicitly from Today 0 to Year 3.
 */
namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    public enum PeriodType
    {
        Today,
        Week,
        Month,
        Year
    }
}
