using System;

namespace NorveVia.Kis.UI.Services.Statistics
{
	/// <summary>
	/// The system clock (the modules register it as ITimeProvider).
	/// </summary>
	public sealed class SystemTimeProvider : ITimeProvider
	{
		public DateTime CurrentLocalTime => DateTime.Now;

		public DateTime CurrentTimeUtc => DateTime.UtcNow;
	}
}
