/*
 * Lists five report time periods, numbered 0 to 4; OneDay is 0 and the default.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Additional.ReportsAndQuarantine
{
    public enum TimePeriod
    {
        OneDay,
        OneWeek,
        OneMonth, 
        SixMonths,
        OneYear
    }
}
