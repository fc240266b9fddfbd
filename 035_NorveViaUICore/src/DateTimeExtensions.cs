/*
 * Date helpers for laying out a culture's week, measuring time from or to midnight, dropping
 * sub-second parts and formatting with the display culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.UI.Core
{
	public static class DateTimeExtensions
	{
		public static DateTime DateOfFirstDayOfWeek(this DateTime day, CultureInfo cultureInfo)
		{
			var firstDay = cultureInfo.DateTimeFormat.FirstDayOfWeek;
			var current = 0;
			// Steps back one day at a time until it reaches the culture's first weekday, so at
			// most six steps; e.g. with Monday first, a Thursday steps back 3 days.
			while (day.AddDays(-current).DayOfWeek != firstDay)
				current++;
			return day.AddDays(-current).Date;
		}

		public static IEnumerable<DayOfWeek> GetDaysOfWeek(this CultureInfo culture)
		{
			var startAt = culture.DateTimeFormat.FirstDayOfWeek;
			var members = EnumOperations.GetMembers<DayOfWeek>().ToArray();
			// Rotates the member list at the first day's numeric value; e.g. Monday (1) skips one
			// member and appends it after the rest.
			return members.Skip((int)startAt).Concat(members.Take((int)startAt));
		}

		public static DateTime TruncateMilliseconds(this DateTime dateTime)
		{
			// Subtracts the leftover ticks below a whole second, e.g. 12:00:05.750 becomes
			// 12:00:05.000.
			return dateTime.AddTicks(-(dateTime.Ticks % TimeSpan.TicksPerSecond));
		}

		public static TimeSpan GetDurationSinceMidnight(this DateTime dateTime)
		{
			return dateTime - dateTime.Date;
		}

		public static TimeSpan GetDurationBeforeMidnight(this DateTime dateTime)
		{
			// An exact midnight input yields a full 24 hours, not zero.
			return dateTime.Date.AddDays(1) - dateTime;
		}

		public static string ToProductLocaleFormat(this DateTime dateTime, string formatPatter)
		{
			return dateTime.ToString(formatPatter, dateTime.GetDateTimeFormat(LocalizationManager.DisplayCulture.CultureInfo.DateTimeFormat));
		}

		public static TimeSpan EkaTimeDiffToTimeSpan(long timeDiff)
		{
			// The input is read as ticks; integer division drops the remainder, so 15,000 ticks
			// become 1 ms.
			return TimeSpan.FromMilliseconds(timeDiff / TimeSpan.TicksPerMillisecond);
		}
	}
}
