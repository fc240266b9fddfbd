/*
 * Wraps a task schedule for the privacy cleaner and limits it to five modes, each mapped to a
 * schedule mode of the underlying TaskSchedule. A new default instance starts from a schedule with
 * RaiseIfSkipped set and Daily mode. An instance built from an existing schedule derives its mode
 * from that schedule and does not rewrite it. Setting ScheduleMode updates the underlying schedule
 * first and the stored mode second.
 */
using NorveVia.Kis.UI.Shell.Utils;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Services.Schedule;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models.Schedule
{
    public sealed class AvzTaskSchedule : PragueTaskSchedule
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("PrivacyProtection");

        private AvzScheduleMode _scheduleMode;

        public AvzTaskSchedule() : base(GetDefaultTaskSchedule(), GetDefaultTaskSchedule())
        {
            _tracer.TraceInformation("Create PrivacyCleanerScheduled task schedule with default settings");
            // Assigned through the property rather than the field, so the underlying schedule is
            // also switched to Daily.
            ScheduleMode = AvzScheduleMode.Daily;
        }

        public AvzTaskSchedule(TaskSchedule taskSchedule) : base(taskSchedule, taskSchedule)
        {
            _tracer.TraceInformation("Create PrivacyCleanerScheduled task schedule from existing schedule");
            // The field is set directly, so the existing schedule keeps its own mode. A
            // MonthlyLastWeek schedule, for example, is reported as Monthly but stays
            // MonthlyLastWeek underneath.
            _scheduleMode = TryGetPrivacyCleanerScheduleMode(PragueTaskScheduleMode);
        }

        public AvzScheduleMode ScheduleMode
        {
            get => _scheduleMode;
            set
            {
                // Any value outside the five known modes throws before the field is assigned, so
                // the field and the underlying schedule stay in step.
                switch (value)
                {
                    case AvzScheduleMode.Daily:
                        SetTaskScheduleMode(PragueTaskScheduleMode.Daily);
                        break;
                    case AvzScheduleMode.Weekly:
                        SetTaskScheduleMode(PragueTaskScheduleMode.Weekly);
                        break;
                    case AvzScheduleMode.OnWeekDays:
                        SetTaskScheduleMode(PragueTaskScheduleMode.OnWeekdays);
                        break;
                    case AvzScheduleMode.OnWeekEnds:
                        SetTaskScheduleMode(PragueTaskScheduleMode.OnWeekends);
                        break;
                    case AvzScheduleMode.Monthly:
                        SetTaskScheduleMode(PragueTaskScheduleMode.Monthly);
                        break;
                    default:
                        throw new UnexpectedValueException(value);
                }

                _scheduleMode = value;
            }
        }

        /// <summary>
        /// Builds a new instance from a deep copy of the current TaskSchedule, so its mode is
        /// derived again through the converting constructor.
        /// </summary>
        public AvzTaskSchedule ShallowCopy()
            => new((TaskSchedule) TaskSchedule.DeepCopyStruct());
        
        private static TaskSchedule GetDefaultTaskSchedule()
        {
            return new TaskSchedule
            {
                RaiseIfSkipped = true,
            };
        }

        /// <summary>
        /// Collapses both monthly variants into Monthly. Daily and any unlisted mode become Daily.
        /// </summary>
        private static AvzScheduleMode TryGetPrivacyCleanerScheduleMode(PragueTaskScheduleMode pragueTaskScheduleMode)
        {
            _tracer.TraceInformation($"trying to convert received schedule mode [{pragueTaskScheduleMode}]");
            return pragueTaskScheduleMode switch
            {
                PragueTaskScheduleMode.Weekly => AvzScheduleMode.Weekly,
                PragueTaskScheduleMode.OnWeekdays => AvzScheduleMode.OnWeekDays,
                PragueTaskScheduleMode.OnWeekends => AvzScheduleMode.OnWeekEnds,
                PragueTaskScheduleMode.Monthly or PragueTaskScheduleMode.MonthlyLastWeek => AvzScheduleMode.Monthly,
                _ => AvzScheduleMode.Daily
            };
        }
    }
}
