using System;
using System.Linq;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.WeekScheduleControl
{
	/// <summary>
	/// Reads the hour grid from a computer-usage week and writes it back as day ranges.
	/// </summary>
	public sealed partial class WeekScheduleSettings
	{
		/// <summary>
		/// Values stored in DayTimeRange2.Enabled, as in DayTimeSpaceExtensions.
		/// </summary>
		private const uint AllowAccess = 1;

		private const uint DenyAccess = 2;

		private const uint HourLengthInSeconds = 60 * 60;

		/// <summary>
		/// An hour is denied when a denied range of a day with ranges turned on covers part of it;
		/// a day with ranges turned off is allowed for every hour.
		/// </summary>
		public WeekScheduleSettings(WeekTimeSpace2 weekTimeSpace)
			: this()
		{
			Guard.ArgumentIsNotNull(weekTimeSpace, nameof(weekTimeSpace));

			foreach (DayOfWeek day in _hourActions.Keys.ToList())
			{
				DayTimeSpace dayTimeSpace = weekTimeSpace.At(day);
				if (!dayTimeSpace.UseDayRanges)
					continue;

				foreach (DayTimeRange2 range in dayTimeSpace.DayRanges.Where(r => r.Enabled == DenyAccess))
				{
					for (uint hour = range.TimeFrom / HourLengthInSeconds; hour < HoursPerDay && hour * HourLengthInSeconds < range.TimeTo; hour++)
						SetHourAction(day, (int)hour, HourAction.Deny);
				}
			}
		}

		/// <summary>
		/// A day allowed for every hour gets one allowed whole-day range with ranges turned off;
		/// other days get one range for each run of equal hours, with ranges turned on.
		/// </summary>
		public void SaveTo(WeekTimeSpace2 weekTimeSpace)
		{
			Guard.ArgumentIsNotNull(weekTimeSpace, nameof(weekTimeSpace));

			foreach (var pair in _hourActions)
			{
				DayTimeSpace dayTimeSpace = weekTimeSpace.At(pair.Key);
				HourAction[] actions = pair.Value;

				if (actions.All(action => action == HourAction.Allow))
				{
					dayTimeSpace.AllowAccessForWholeDay();
					continue;
				}

				dayTimeSpace.DayRanges.Clear();
				dayTimeSpace.UseDayRanges = true;

				int start = 0;
				for (int hour = 1; hour <= HoursPerDay; hour++)
				{
					if (hour < HoursPerDay && actions[hour] == actions[start])
						continue;

					dayTimeSpace.DayRanges.Add(new DayTimeRange2
					{
						Enabled = actions[start] == HourAction.Deny ? DenyAccess : AllowAccess,
						TimeFrom = (uint)start * HourLengthInSeconds,
						TimeTo = (uint)hour * HourLengthInSeconds
					});
					start = hour;
				}
			}
		}
	}
}
