/*
 * Per-hour choice in the week schedule control: Allow is 0 and Deny is 1.
 */
namespace NorveVia.Kis.UI.ParentalControl.UserControls.WeekScheduleControl
{
	public enum HourAction
	{
		Allow,
		Deny
	}
}
