/*
 * Statistics intervals numbered Hour 0, Day 1, Month 2 and Year 3.
 */
namespace NorveVia.Kis.UI.Services.Statistics
{
	public enum StatisticsPeriod
	{
		Hour,
		Day,
		Month,
		Year
	}
}
