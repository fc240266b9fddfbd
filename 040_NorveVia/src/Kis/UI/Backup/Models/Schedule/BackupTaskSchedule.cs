/*
 * Wraps a PragueTaskSchedule for backup tasks and keeps a simpler BackupScheduleMode in step with
 * the base schedule mode. The constructor that takes a TaskSchedule reads the base mode and folds
 * several base modes into one backup mode. The property setter goes the other way through
 * SetTaskScheduleMode, then stores the value. The same schedule goes to both base constructor
 * arguments.
 */
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Services.Schedule;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.Backup.Models.Schedule
{
    public sealed class BackupTaskSchedule : PragueTaskSchedule
    {
        /// <summary>
        /// GetDefaultTaskSchedule runs twice, so the base receives two distinct default schedules.
        /// Daily is then set through the property, so the base mode changes along with the field.
        /// </summary>
        public BackupTaskSchedule()
            : base(GetDefaultTaskSchedule(), GetDefaultTaskSchedule())
        {
            BackupScheduleMode = BackupScheduleMode.Daily;
        }

        public BackupTaskSchedule(TaskSchedule taskSchedule)
            : base(taskSchedule, taskSchedule)
        {
            // The mapping is many-to-one: FromOptions reads as Daily, OnBoot as OnWeekEnds, and
            // MonthlyCut as Monthly. So if OnBoot is loaded and OnWeekEnds is then assigned
            // through the property, the base mode becomes OnWeekends. This assignment writes the
            // field directly and leaves the base mode as loaded.
            _backupScheduleMode = PragueTaskScheduleMode switch
            {
                PragueTaskScheduleMode.Manually => BackupScheduleMode.Manually,
                PragueTaskScheduleMode.Daily or PragueTaskScheduleMode.FromOptions => BackupScheduleMode.Daily,
                PragueTaskScheduleMode.Weekly => BackupScheduleMode.Weekly,
                PragueTaskScheduleMode.OnWeekdays => BackupScheduleMode.OnWeekDays,
                PragueTaskScheduleMode.OnWeekends or PragueTaskScheduleMode.OnBoot => BackupScheduleMode.OnWeekEnds,
                PragueTaskScheduleMode.Monthly or PragueTaskScheduleMode.MonthlyCut => BackupScheduleMode.Monthly,
                _ => throw new UnexpectedValueException(PragueTaskScheduleMode)
            };
        }

        public BackupScheduleMode BackupScheduleMode
        {
            get => _backupScheduleMode;
            set
            {
                // Each case sets the base mode before the field. An unknown value throws before
                // either is touched.
                switch (value)
                {
                    case BackupScheduleMode.Manually:
                        SetTaskScheduleMode(PragueTaskScheduleMode.Manually);
                        break;
                    case BackupScheduleMode.Daily:
                        SetTaskScheduleMode(PragueTaskScheduleMode.Daily);
                        break;
                    case BackupScheduleMode.Weekly:
                        SetTaskScheduleMode(PragueTaskScheduleMode.Weekly);
                        break;
                    case BackupScheduleMode.OnWeekDays:
                        SetTaskScheduleMode(PragueTaskScheduleMode.OnWeekdays);
                        break;
                    case BackupScheduleMode.OnWeekEnds:
                        SetTaskScheduleMode(PragueTaskScheduleMode.OnWeekends);
                        break;
                    case BackupScheduleMode.Monthly:
                        SetTaskScheduleMode(PragueTaskScheduleMode.Monthly);
                        break;
                    default:
                        throw new UnexpectedValueException(value);
                }

                _backupScheduleMode = value;
            }
        }

        /// <summary>
        /// Copies the underlying TaskSchedule and wraps it anew. The copy's mode therefore comes
        /// from the constructor mapping, not from this instance's field.
        /// </summary>
        public BackupTaskSchedule DeepCopyStruct() => new((TaskSchedule)TaskSchedule.DeepCopyStruct());

        /// <summary>
        /// RaiseIfSkipped is the only member set here; all others keep their default values.
        /// </summary>
        private static TaskSchedule GetDefaultTaskSchedule() => new TaskSchedule { RaiseIfSkipped = true };

        /// <summary>
        /// Read by the getter. Written only by the mapping constructor and the setter.
        /// </summary>
        private BackupScheduleMode _backupScheduleMode;
    }
}
