using System;

namespace NorveVia.UI.Framework.Extensions.TimeSpans
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// The longest interval that a system timer takes (0xFFFFFFFE ms).
        /// </summary>
        public static readonly TimeSpan MaxTimerInterval = TimeSpan.FromMilliseconds(uint.MaxValue - 1.0);

        /// <summary>
        /// Whether the interval can be given to a timer: not negative and not longer than
        /// <see cref="MaxTimerInterval"/>.
        /// </summary>
        public static bool IsValid(this TimeSpan interval) => interval >= TimeSpan.Zero && interval <= MaxTimerInterval;
    }
}
