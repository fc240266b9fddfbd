/*
 * Holds the latest native statistics snapshot for one scan task and derives UI values from it:
 * completion as a fraction (a native 45 becomes 0.45), start and finish times as local DateTime,
 * whether the task ever ran, and the time remaining. UpdateStatistic swaps in a new snapshot taken
 * from a profile, and the time and completion properties read whichever snapshot is current.
 * Native times are converted by DateTimeConverter, marked as UTC and then made local; invalid
 * values yield DateTime.MinValue or a false Has flag.
 */
using System;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Scan
{
    /// <inheritdoc/>
    public abstract class ScanTaskStatisticBase<TNativeStatistic> : IScanTaskStatistic
        where TNativeStatistic : TaskStatistics, new()
    {
        /// <summary>
        /// Starts as an empty instance from the constructor, so properties can be read before the
        /// first UpdateStatistic.
        /// </summary>
        protected TNativeStatistic ProfileStatistics;
        protected readonly ComponentTracer Trace = ComponentTracer.Get("Scan");

        /// <summary>
        /// Конструктор.
        /// </summary>
        protected ScanTaskStatisticBase(IScanTask scanTask)
        {
            Task = scanTask;
            ProfileStatistics = new TNativeStatistic();
        }

        /// <inheritdoc/>
        public IScanTask Task { get; }

        /// <inheritdoc/>
        public virtual double CompletionPercent => ProfileStatistics.Completion / 100.0d;

        /// <inheritdoc/>
        public bool HasLastStopDateTime => DateTimeConverter.IsValidTime(ProfileStatistics.FinishTime);

        /// <inheritdoc/>
        public bool HasStartDateTime => DateTimeConverter.IsValidTime(ProfileStatistics.StartTime);

        /// <inheritdoc/>
        public DateTime StartDateTime => DateTimeConverter.IsValidTime(ProfileStatistics.StartTime) ?
            ConvertToLocalTime(ProfileStatistics.StartTime, "StartTime") : DateTime.MinValue;

        /// <inheritdoc/>
        public DateTime LastStopDateTime => DateTimeConverter.IsValidTime(ProfileStatistics.FinishTime) ?
            ConvertToLocalTime(ProfileStatistics.FinishTime, "FinishTime") : DateTime.MinValue;

        /// <inheritdoc/>
        public bool RemainingTimeAvailable => Task.IsRunning && HasLastStopDateTime;

        /// <inheritdoc/>
        public TimeSpan RemainingTime
        {
            // Treats the finish time as the expected end. If it lies ahead, the gap is returned;
            // if it passed no more than 2 seconds ago, Zero; if it passed longer ago or is
            // missing, TimeSpan.MaxValue to mean unknown. For example, a finish 1.5 s in the past
            // gives Zero, and 3 s in the past gives MaxValue.
            get
            {
                if (!HasLastStopDateTime)
                {
                    return TimeSpan.MaxValue;
                }

                if (LastStopDateTime < DateTime.Now)
                {
                    if (LastStopDateTime.AddSeconds(2) < DateTime.Now)
                    {
                        // Если время просрочено больше чем на 2 секунды, то это ошибка
                        return TimeSpan.MaxValue; // Время неизвестно, длительность задания не указана
                    }

                    return TimeSpan.Zero;
                }

                return LastStopDateTime - DateTime.Now;
            }
        }

        /// <inheritdoc/>
        public void UpdateStatistic(Profile profile)
        {
            // Only statistics of this task's native type replace the snapshot; any other value
            // keeps the previous one.
            if (profile?.statistics is TNativeStatistic statistics)
            {
                ProfileStatistics = statistics;
            }
        }

        /// <inheritdoc/>
        public bool IsNeverRun => !DateTimeConverter.IsValidTime(ProfileStatistics.StartTime);

        /// <summary>
        /// The converted value is marked as UTC before ToLocalTimeSafe; derived types may override
        /// this conversion.
        /// </summary>
        protected virtual DateTime ConvertToLocalTime(uint unixTime, string message)
        {
            return DateTime.SpecifyKind(DateTimeConverter.DateTimeFrom(unixTime), DateTimeKind.Utc).ToLocalTimeSafe();
        }
    }
}
