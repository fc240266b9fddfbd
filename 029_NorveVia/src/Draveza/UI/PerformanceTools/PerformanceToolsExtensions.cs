/*
 * Shared helpers for the performance tools view models: a chaining argument guard, the set of
 * default user folders, a flag-subset test for view model states, and UTC-based timestamp checks
 * against a three-hour lifetime.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;

namespace NorveVia.Kis.UI.PerformanceTools
{
	public static class PerformanceToolsExtensions
	{
		public const int MillisecondsInterval = 350;

		/// <summary>
		/// Age after which IsOutdated and OutdatedDebug treat a timestamp as outdated.
		/// </summary>
		private static TimeSpan Lifetime { get; } = TimeSpan.FromHours(3);

		public static T ArgumentIsNotNull<T>(this T argument)
			where T : class
		{
			Guard.ArgumentIsNotNull(argument, null, nameof(argument));

			return argument;
		}

		public static HashSet<string> GetDefaultFolders()
		{
			// The set ignores case, so two lookups that return the same folder with different
			// casing are kept only once.
			var hashset = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
			{
				Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
				Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
				Environment.GetFolderPath(Environment.SpecialFolder.MyMusic),
				Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),
				Environment.GetFolderPath(Environment.SpecialFolder.MyVideos),
				KnownFolders.GetPath(KnownFolder.Downloads, false),
				KnownFolders.GetPath(KnownFolder.Favorites, false),
			};

			// Folders that resolved to an empty path leave an empty string in the set; removing it
			// leaves only real paths.
			hashset.Remove(string.Empty);

			return hashset;
		}

		public static bool InAnyState(this ViewModelState state, ViewModelState states)
		{
			// True when every flag of state is also in states: state A with states A|B gives true,
			// state A|C with states A|B gives false, and a zero state always gives true.
			return (state & states) == state;
		}

		public static bool IsOutdated(this DateTime dateTime)
		{
			// Both sides are compared in UTC, so a local-kind value is not shifted by the time
			// zone offset; exactly three hours old is not yet outdated, because the test is
			// strictly greater.
			return DateTime.UtcNow - dateTime.ToUniversalTime() > Lifetime;
		}

		public static string OutdatedDebug(this DateTime dateTime)
		{
			var now = DateTime.UtcNow;
			var time = dateTime.ToUniversalTime();
			var delta = now - time;
			var outdated = delta > Lifetime;

			return $"[IsOutdated={outdated} delta={delta} utcNow={now} utcDateTime={time}]";
		}

		public static DateTime Max(this DateTime x, DateTime y)
		{
			// Compares in UTC ticks and returns a UTC-kind value, so a local and a UTC value for
			// the same instant are treated as equal.
			return new DateTime(Math.Max(x.ToUniversalTime().Ticks, y.ToUniversalTime().Ticks), DateTimeKind.Utc);
		}
	}
}
