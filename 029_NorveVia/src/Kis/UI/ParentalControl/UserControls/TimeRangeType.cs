/*
 * Report time ranges: day, week or month; Day is zero, the default.
 */
namespace NorveVia.Kis.UI.ParentalControl.UserControls
{
  public enum TimeRangeType
  {
    Day,
    Week,
    Month,
  }
}
