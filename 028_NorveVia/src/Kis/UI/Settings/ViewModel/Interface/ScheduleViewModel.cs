/*
 * Edits the schedule for sending email notification reports. Scalar properties are bound by name
 * to schedule fields and read from and written to the settings through the base view model. Week
 * days are held as a bitmask, shown as seven checkable day items, and written back only by Save.
 * Whenever the settings value changes, the day list is rebuilt on the UI thread and every property
 * is refreshed. ExactTime and ExactDate share one stored integer. Its meaning depends on Type:
 * seconds since midnight for recurring types, and a Unix timestamp for Once.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Services.Policy;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Settings.Contracts.ApplicationSettings.Notifications;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Services.Configurable;
using System.Collections.ObjectModel;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Collections;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
    public sealed class ScheduleViewModel : LockedPolicyBindableViewModel<Settings>
    {
        private ICommitableConfigurableValue<Settings> _settings;

        /// <summary>
        /// Time of day decoded under the old Type, kept so it can be re-encoded after a type
        /// switch.
        /// </summary>
        private TimeSpan _timeBeforeTypeChange;

        public ObservableCollection<DayOfWeekViewModel> WeekDays
        {
            get;
        } = new ObservableCollection<DayOfWeekViewModel>();

        public List<ScheduleType> Types
        {
            get;
        } = new List<ScheduleType>()
        {
            ScheduleType.EveryMinutes,
            ScheduleType.EveryHour,
            ScheduleType.Daily,
            ScheduleType.Weekly,
            ScheduleType.Once,
            ScheduleType.OnAppStart,
            ScheduleType.OnLoginToWindows
        };

        public ScheduleViewModel(ICommitableConfigurableValue<Settings> settings) : base("InterfaceSettings")
        {
            Guard.ArgumentIsNotNull(settings);

            _settings = settings;

            _settings.ValueChanged += (_, __) => ReloadSettings();

            Bind(nameof(Type), s => s.Notifications.Email.MailSchedule.Type.Value);
            Bind(nameof(MinutesInterval), s => s.Notifications.Email.MailSchedule.Minutes.Value);
            Bind(nameof(HoursInterval), s => s.Notifications.Email.MailSchedule.Hours.Value);
            Bind(nameof(Day), s => s.Notifications.Email.MailSchedule.Days.Value);
            Bind(nameof(ExactTime), s => s.Notifications.Email.MailSchedule.FirstRunTime.Value);
            // Same field as ExactTime, since both are views of one stored integer.
            Bind(nameof(ExactDate), s => s.Notifications.Email.MailSchedule.FirstRunTime.Value);
            Bind(nameof(DelayAfterProgramStartInMinutes), s => s.Notifications.Email.MailSchedule.StartDelay.Value);

            ReloadSettings();
        }

        public ScheduleType Type
        {
            get => GetValue<ScheduleType>();
            set {
                // Read before SetValue, because once Type changes the stored integer would be
                // decoded with the other encoding.
                _timeBeforeTypeChange = ExactTime;
                SetValue(value);
                ReloadTime();
            }
        }

        public ushort MinutesInterval
        {
            get => GetValue<ushort>();
            set => SetValue(value);
        }

        public ushort HoursInterval
        {
            get => GetValue<ushort>();
            set => SetValue(value);
        }

        public uint Day
        {
            get => GetValue<uint>();
            set => SetValue(value);
        }

        public TimeSpan ExactTime
        {
            get {
                if (Type == ScheduleType.Once) {
                    // Under Once the field holds a full timestamp, and only its time of day is
                    // returned.
                    var time = GetValue<int>();

                    return DateTimeUnix.FromUnixTimeStamp(time).TimeOfDay;
                }

                // For recurring types, for example, 34200 reads as 09:30.
                return TimeSpan.FromSeconds(GetValue<int>());
            }

            set {
                if (Type == ScheduleType.Once) {
                    // Combines the currently stored date with the new time into one timestamp.
                    var date = ExactDate.Add(value);
                    SetValue((int)date.ToUnixTimeStamp());
                }
                else {
                    // For example, 09:30 is stored as 34200, and fractions of a second are dropped
                    // by the cast.
                    SetValue((int)value.TotalSeconds);
                }
            }
        }

        public DateTime ExactDate
        {
            get {
                var firstStartTime = GetValue<int>();
                var noonDate = DateTimeUnix.FromUnixTimeStamp(firstStartTime).Date;

                // When the stored value is zero or negative, or its date equals
                // DateTimeUnix.InitialDateTime, today's date is shown instead.
                if (noonDate == DateTimeUnix.InitialDateTime || firstStartTime <= 0) {
                    noonDate = DateTime.Now.Date;
                }

                return noonDate;
            }
            set {
                // Always writes a timestamp, joining the new date with the time currently decoded
                // by ExactTime.
                var date = value + ExactTime;

                SetValue((int)date.ToUnixTimeStamp());
            }
        }

        public uint DelayAfterProgramStartInMinutes
        {
            get => GetValue<uint>();
            set=> SetValue(value);
        }

        public void Save()
        {
            // Only the week-day mask is written here.
            var weekDays = ConvertFromWeekDays(WeekDays);

            _settings.Configure(s => {
                s.Notifications.Email.MailSchedule.WeekDays.Value = weekDays;
            });
        }

        protected override Settings Model => _settings.Value;

        protected override void ChangeModel(Action<Settings> change) => _settings.Configure(change);

        /// <summary>
        /// Bit i is set when the i-th item is checked. With Monday first, Monday and Wednesday give
        /// 0b101, which is 5.
        /// </summary>
        private byte ConvertFromWeekDays(IEnumerable<DayOfWeekViewModel> weekDays)
        {
            byte result = 0;
            var curShift = 0;
            foreach (var weekDay in weekDays) {
                result |= (byte)((weekDay.IsChecked ? 1 : 0) << curShift);
                curShift++;
            }

            return result;
        }

        private List<DayOfWeekViewModel> ConvertToWeekDays(byte days)
        {
            var result = new List<DayOfWeekViewModel>();

            result.AddRange(new[] {
                new DayOfWeekViewModel(DayOfWeek.Monday),
                new DayOfWeekViewModel(DayOfWeek.Tuesday),
                new DayOfWeekViewModel(DayOfWeek.Wednesday),
                new DayOfWeekViewModel(DayOfWeek.Thursday),
                new DayOfWeekViewModel(DayOfWeek.Friday),
                new DayOfWeekViewModel(DayOfWeek.Saturday),
                new DayOfWeekViewModel(DayOfWeek.Sunday)
            });

            // Only bits 0 to 6 are read, so 5 checks Monday and Wednesday and bit 7 is ignored.
            for (byte shift = 0; shift < 7; shift++) {
                result[shift].IsChecked = ((days >> shift) & 1) == 1;
            }

            return result;
        }

        private void ReloadSettings()
        {
            // Runs asynchronously on the UI thread, so the bound collection and notifications
            // change there even when the settings event fires elsewhere.
            InUiAsync(() =>
            {
                // Replaces the day items, so unsaved checkbox edits are lost on any settings
                // change.
                WeekDays.Clear();
                WeekDays.AddRange(ConvertToWeekDays(_settings.Value.Notifications.Email.MailSchedule.WeekDays.Value));
                RaiseAllPropertiesChanged();
            });
        }

        private void ReloadTime()
        {
            if (Type == ScheduleType.Once) {
                // Writes the shown date back, so the field holds a timestamp on that date before
                // the time is restored.
                ExactDate = ExactDate;
            }
            // Re-encodes the captured time under the new Type. For example, 09:30 under Daily
            // becomes today at 09:30 when switched to Once, and becomes 34200 again when switched
            // back.
            ExactTime = _timeBeforeTypeChange;
        }
    }
}
