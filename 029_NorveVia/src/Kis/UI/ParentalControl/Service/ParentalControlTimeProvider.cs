using System;
using NorveVia.Kis.UI.Services.Statistics;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    /// <summary>
    /// The clock of the parental control warnings: the current time, the native terminate and close
    /// times (seconds since 1 Jan 1970, UTC) as local times, and the time left until such a moment.
    /// </summary>
    public sealed class ParentalControlTimeProvider : ITimeProvider
    {
        public DateTime CurrentLocalTime => DateTime.Now;

        public DateTime CurrentTimeUtc => DateTime.UtcNow;

        public DateTime GetTerminateTime(ulong nativeTime)
        {
            return DateTime.SpecifyKind(new DateTime(1970, 1, 1).AddSeconds(nativeTime), DateTimeKind.Utc).ToLocalTime();
        }

        public TimeSpan CalculateTimeLeft(DateTime terminateTime)
        {
            TimeSpan timeLeft = terminateTime - CurrentLocalTime;
            return timeLeft > TimeSpan.Zero ? timeLeft : TimeSpan.Zero;
        }
    }
}
