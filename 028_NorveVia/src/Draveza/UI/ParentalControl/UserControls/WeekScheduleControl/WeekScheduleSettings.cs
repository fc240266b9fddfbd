using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.WeekScheduleControl
{
	/// <summary>
	/// What is allowed in each hour of a week. A new schedule allows every hour (Allow is the
	/// default HourAction).
	/// </summary>
	public sealed partial class WeekScheduleSettings
	{
		private const int HoursPerDay = 24;

		private readonly Dictionary<DayOfWeek, HourAction[]> _hourActions = new Dictionary<DayOfWeek, HourAction[]>();

		public WeekScheduleSettings()
		{
			foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
				_hourActions[day] = new HourAction[HoursPerDay];
		}

		public HourAction GetHourAction(DayOfWeek day, int hour)
		{
			return _hourActions[day][hour];
		}

		public void SetHourAction(DayOfWeek day, int hour, HourAction action)
		{
			_hourActions[day][hour] = action;
		}
	}
}
