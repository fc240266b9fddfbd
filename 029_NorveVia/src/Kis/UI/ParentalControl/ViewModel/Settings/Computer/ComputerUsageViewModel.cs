/*
 * A view model for a per-user computer schedule. It binds bedtime windows, daily time limits and
 * periodic breaks, split into weekdays and weekends, to the parental-control settings for the user
 * that IUserIdRetriever returns. Every setter edits the days of that user's WeekTimeSpace and then
 * calls SaveChanges, which applies the whole settings object. When the controller raises Changed,
 * ReloadSettings pulls fresh settings. RestoreWeekScheduleFromSettings then rebuilds the
 * WeekScheduleSettings snapshot and notifies all bound properties. Getters read Monday as the
 * value for working days, Saturday as the value for weekend days, and Monday for the break
 * settings, which are set on all seven days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.UserControls.WeekScheduleControl;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Computer
{
	public class ComputerUsageViewModel : BaseViewModel
	{
		private readonly ISettingsApplier _settingsApplier;
		private readonly string _userId;
		private readonly ISettingsWithEnabled<ParentalControlExTaskSettings> _settingsController;
		private ParentalControlExTaskSettings _settings;
		private ParentalControlExUserSettings _userSettings;
		private WeekScheduleSettings _weekScheduleSettings;
		private bool _isDetailedSchedule;
		private const int OneDayInHours = 24;
		/// <summary>
		/// Built with start 0h, step 1h and a third argument of 24. It feeds both bedtime start and
		/// end pickers, which is why the end getters turn an end hour of 24 into 0.
		/// </summary>
		private static readonly List<TimeSpan> _hoursList = new List<TimeSpan>(DayTimeSpaceExtensions.CreateTimeSpanEnumerable(TimeSpan.FromHours(0.0), TimeSpan.FromHours(1.0), OneDayInHours));
		/// <summary>
		/// The third argument works out to 24 - 1 = 23, because the list starts at one hour rather
		/// than zero.
		/// </summary>
		private static readonly List<TimeSpan> _dailyLimitList = new List<TimeSpan>(DayTimeSpaceExtensions.CreateTimeSpanEnumerable(TimeSpan.FromHours(1.0), TimeSpan.FromHours(1.0), OneDayInHours - TimeSpan.FromHours(1.0).Hours));
		/// <summary>
		/// Offered as break lengths in 15-minute steps. The chosen value is stored in seconds, so
		/// 15 minutes becomes 900.
		/// </summary>
		private static readonly List<TimeSpan> _outageList = new List<TimeSpan>(DayTimeSpaceExtensions.CreateTimeSpanEnumerable(TimeSpan.FromMinutes(15.0), TimeSpan.FromMinutes(15.0), 4));
		private static readonly List<TimeSpan> _outageRegularityList = new List<TimeSpan>(DayTimeSpaceExtensions.CreateTimeSpanEnumerable(TimeSpan.FromHours(1.0), TimeSpan.FromHours(1.0), OneDayInHours));
		/// <summary>
		/// Defaults to a block from 21:00 to 8:00. They are used when bedtime is first turned on
		/// and when no day has a deny interval to read.
		/// </summary>
		private static readonly TimeSpan BedTimeStartDefaultValue = TimeSpan.FromHours(21.0);
		private static readonly TimeSpan BedTimeEndDefaultValue = TimeSpan.FromHours(8.0);

		/// <summary>
		/// Each picker gets its own ObservableCollection copied from the shared static list, so
		/// changing one picker's items does not touch the others. _userId, _settingsApplier and
		/// _settingsController must all be set before ReloadSettings runs, because it reads the
		/// first two. The trace line after it needs _userSettings, which ReloadSettings loads.
		/// </summary>
		public ComputerUsageViewModel(ISettingsManager settingsManager, ISettingsApplier settingsApplier, IUserIdRetriever userIdRetriever)
		{
			Guard.ArgumentIsNotNull(settingsManager, null, "settingsManager");
			Guard.ArgumentIsNotNull(settingsApplier, null, "settingsApplier");
			Guard.ArgumentIsNotNull(userIdRetriever, null, "userIdRetriever");
			WeekdaysBedTimeStartList = new ObservableCollection<TimeSpan>(_hoursList);
			WeekdaysBedTimeEndList = new ObservableCollection<TimeSpan>(_hoursList);
			WeekdaysDailyLimitList = new ObservableCollection<TimeSpan>(_dailyLimitList);
			WeekendsBedTimeStartList = new ObservableCollection<TimeSpan>(_hoursList);
			WeekendsBedTimeEndList = new ObservableCollection<TimeSpan>(_hoursList);
			WeekendsDailylLimitList = new ObservableCollection<TimeSpan>(_dailyLimitList);
			OutageRegularityList = new ObservableCollection<TimeSpan>(_outageRegularityList);
			OutageDurationList = new ObservableCollection<TimeSpan>(_outageList);
			_userId = userIdRetriever.GetUserId();
			// Only switches the view into detailed mode. It does not change any stored settings.
			ShowDetailedSchedule = new DelegateCommand(() => IsDetailedSchedule = true);

			_settingsApplier = settingsApplier;
			_settingsController = settingsManager.ParentalControlSettings;
			_settingsController.Changed += (o, e) => ReloadSettings();
			ReloadSettings();
			ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: Initial settings:\n{WeekTimeSpace.FieldsToString()}");
		}

		public bool IsDetailedSchedule
		{
			get { return _isDetailedSchedule; }
			set
			{
				_isDetailedSchedule = value;
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: IsDetailedSchedule = {value}");
				RaisePropertyChanged(nameof(IsDetailedSchedule));
			}
		}

		public ICommand ShowDetailedSchedule { get; private set; }

		/// <summary>
		/// Setting this copies the edited schedule into WeekTimeSpace and refreshes the simple
		/// bedtime properties derived from it. It then saves. Code that only needs to rebuild the
		/// snapshot writes the backing field instead, through RestoreWeekScheduleFromSettings, so
		/// it does not trigger another save.
		/// </summary>
		public WeekScheduleSettings WeekScheduleSettings
		{
			get { return _weekScheduleSettings; }
			set
			{
				_weekScheduleSettings = value;
				_weekScheduleSettings.SaveTo(WeekTimeSpace);
				RaisePropertyChanged(nameof(WeekScheduleSettings));
				RaisePropertyChanged(nameof(WeekdaysBedTimeLimitationEnabled));
				RaisePropertyChanged(nameof(WeekendsBedTimeLimitationEnabled));
				RaisePropertyChanged(nameof(WeekdaysBedTimeStart));
				RaisePropertyChanged(nameof(WeekdaysBedTimeEnd));
				RaisePropertyChanged(nameof(WeekendsBedTimeStart));
				RaisePropertyChanged(nameof(WeekendsBedTimeEnd));
				SaveChanges();
			}
		}

		public bool WeekdaysBedTimeLimitationEnabled
		{
			// True when at least one working day uses day ranges, even if the others do not.
			get { return WorkingDays.Any(day => day.UseDayRanges); }
			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekdaysBedTimeLimitationEnabled = {value}");
				if (value)
				{
					// When turning on, the default 21–8 block is written only if
					// UseStartEndTimeForWorkingDays returns true. Otherwise the existing ranges
					// are left as they are.
					if (WeekTimeSpace.UseStartEndTimeForWorkingDays())
					{
						WorkingDays.ForEach(day => day.BlockAccess((uint)BedTimeStartDefaultValue.Hours, (uint)BedTimeEndDefaultValue.Hours));
					}
				}
				else
				{
					WorkingDays.ForEach(day => day.AllowAccessForWholeDay());
				}
				// Rebuilding the snapshot also raises change notifications for every property, so
				// the start and end pickers and the detailed schedule update together.
				RestoreWeekScheduleFromSettings();
				SaveChanges();
			}
		}

		private bool _useDetailedScheduleForWeekdaysLimitation;
		/// <summary>
		/// ReloadSettings writes the backing field directly. The equality check here only applies
		/// to assignments made through this setter.
		/// </summary>
		public bool UseDetailedScheduleForWeekdaysLimitation
		{
			get { return _useDetailedScheduleForWeekdaysLimitation; }
			private set
			{
                if (_useDetailedScheduleForWeekdaysLimitation == value)
					return;
				_useDetailedScheduleForWeekdaysLimitation = value;
				RaisePropertyChanged(nameof(UseDetailedScheduleForWeekdaysLimitation));
			}
		}

		public ObservableCollection<TimeSpan> WeekdaysBedTimeStartList { get; private set; }

		public TimeSpan WeekdaysBedTimeStart
		{
			get
			{
				if (WeekTimeSpace.IsAllWorkingDaysAllowed())
				{
					return BedTimeStartDefaultValue;
				}
				// GetDenyAccessInterval returns a pair of hours. Item1 becomes the start, so a
				// Monday interval of (22, 7) shows 22:00. If Monday has no deny interval, the
				// 21:00 default is shown.
				return WeekTimeSpace.Monday.GetDenyAccessInterval().LiftToNullable(i => TimeSpan.FromHours(i.Item1)) ?? BedTimeStartDefaultValue;
			}

			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekdaysBedTimeStart = {value}");
				// The end is read back through WeekdaysBedTimeEnd, so choosing a new start keeps
				// the current end. For example, picking 23:00 with end 7:00 calls BlockAccess(23,
				// 7) on each working day. Only the Hours component is passed, which is enough
				// because the picker offers whole hours only.
				WorkingDays.ForEach(day => day.BlockAccess((uint)value.Hours, (uint)WeekdaysBedTimeEnd.Hours));
				RestoreWeekScheduleFromSettings();
				SaveChanges();
			}
		}

		public ObservableCollection<TimeSpan> WeekdaysBedTimeEndList { get; private set; }

		public TimeSpan WeekdaysBedTimeEnd
		{
			get
			{
				if (WeekTimeSpace.IsAllWorkingDaysAllowed())
				{
					return BedTimeEndDefaultValue;
				}
				// An end of 24 means the block runs to midnight. It is shown as 0:00 so that it
				// matches an entry in the 0–23 hour list.
				return WeekTimeSpace.Monday.GetDenyAccessInterval().LiftToNullable(i => TimeSpan.FromHours(i.Item2 == OneDayInHours ? 0 : i.Item2)) ?? BedTimeEndDefaultValue;
			}

			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekdaysBedTimeEnd = {value}");
				WorkingDays.ForEach(day => day.BlockAccess((uint)WeekdaysBedTimeStart.Hours, (uint)value.Hours));
				RestoreWeekScheduleFromSettings();
				SaveChanges();
			}
		}

		/// <summary>
		/// Monday's flag stands for all working days. The setter applies the same flag to each
		/// working day.
		/// </summary>
		public bool WeekdaysDailyLimitationEnabled
		{
			get { return WeekTimeSpace.Monday.UseDayLimit; }
			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekdaysDailyLimitationEnabled = {value}");
				WorkingDays.ForEach(day => day.UseDayLimit = value);
				SaveChanges();
				RaisePropertyChanged(nameof(WeekdaysDailyLimitationEnabled));
			}
		}

		public ObservableCollection<TimeSpan> WeekdaysDailyLimitList { get; private set; }

		public TimeSpan WeekdaysDailyLimit
		{
			get
			{
				return TimeSpan.FromSeconds(WeekTimeSpace.Monday.DayLimitInSeconds);
			}
			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekdaysDailyLimit = {value}");
				// Example: choosing 2 hours stores 7200 seconds on every working day. The getter
				// reads Monday's value back through TimeSpan.FromSeconds.
				WorkingDays.ForEach(day => day.DayLimitInSeconds = (uint)value.TotalSeconds);
				SaveChanges();
			}
		}

		public bool WeekendsBedTimeLimitationEnabled
		{
			get { return WeekendDays.Any(day => day.UseDayRanges); }
			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekendsBedTimeLimitationEnabled = {value}");
				if (value)
				{
					// Works the same way as the weekday toggle, but checks
					// UseStartEndTimeForWeekendDays. Saturday's interval is what the weekend
					// getters report.
					if (WeekTimeSpace.UseStartEndTimeForWeekendDays())
					{
						WeekendDays.ForEach(day => day.BlockAccess((uint)BedTimeStartDefaultValue.Hours, (uint)BedTimeEndDefaultValue.Hours));
					}
				}
				else
				{
					WeekendDays.ForEach(day => day.AllowAccessForWholeDay());
				}
				RestoreWeekScheduleFromSettings();
				SaveChanges();
			}
		}

		private bool _useDetailedScheduleForWeekendsLimitation;
		public bool UseDetailedScheduleForWeekendsLimitation
		{
			get { return _useDetailedScheduleForWeekendsLimitation; }
			private set
			{
                if (_useDetailedScheduleForWeekendsLimitation == value)
					return;
				_useDetailedScheduleForWeekendsLimitation = value;
				RaisePropertyChanged(nameof(UseDetailedScheduleForWeekendsLimitation));
			}
		}

		public ObservableCollection<TimeSpan> WeekendsBedTimeStartList { get; private set; }

		public TimeSpan WeekendsBedTimeStart
		{
			get
			{
				if (WeekTimeSpace.IsAllWeekendDaysAllowed())
				{
					return BedTimeStartDefaultValue;
				}
				return WeekTimeSpace.Saturday.GetDenyAccessInterval().LiftToNullable(i => TimeSpan.FromHours(i.Item1)) ?? BedTimeStartDefaultValue;
			}

			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekendsBedTimeStart = {value}");
				// Keeps the current weekend end, which falls back to 8:00 when no weekend day is
				// restricted. It then blocks from the chosen start on every weekend day.
				WeekendDays.ForEach(day => day.BlockAccess((uint)value.Hours, (uint)WeekendsBedTimeEnd.Hours));
				RestoreWeekScheduleFromSettings();
				SaveChanges();
			}
		}

		public ObservableCollection<TimeSpan> WeekendsBedTimeEndList { get; private set; }

		public TimeSpan WeekendsBedTimeEnd
		{
			get
			{
				if (WeekTimeSpace.IsAllWeekendDaysAllowed())
				{
					return BedTimeEndDefaultValue;
				}
				// As on weekdays, an end of 24 is shown as 0:00.
				return WeekTimeSpace.Saturday.GetDenyAccessInterval().LiftToNullable(i => TimeSpan.FromHours(i.Item2 == OneDayInHours ? 0 : i.Item2)) ?? BedTimeEndDefaultValue;
			}

			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekendsBedTimeEnd = {value}");
				WeekendDays.ForEach(day => day.BlockAccess((uint)WeekendsBedTimeStart.Hours, (uint)value.Hours));
				RestoreWeekScheduleFromSettings();
				SaveChanges();
			}
		}

		public bool WeekendsDailyLimitationEnabled
		{
			get { return WeekTimeSpace.Saturday.UseDayLimit; }
			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekendsDailyLimitationEnabled = {value}");
				WeekendDays.ForEach(day => day.UseDayLimit = value);
				SaveChanges();
				RaisePropertyChanged(nameof(WeekendsDailyLimitationEnabled));
			}
		}

		public ObservableCollection<TimeSpan> WeekendsDailylLimitList { get; private set; }

		/// <summary>
		/// Stored as whole seconds on each weekend day. Saturday's value is the one read back.
		/// </summary>
		public TimeSpan WeekendsDailylLimit
		{
			get
			{
				return TimeSpan.FromSeconds(WeekTimeSpace.Saturday.DayLimitInSeconds);
			}
			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: WeekendsDailylLimit = {value}");
				WeekendDays.ForEach(day => day.DayLimitInSeconds = (uint)value.TotalSeconds);
				SaveChanges();
			}
		}

		/// <summary>
		/// Break settings are written to all seven days through AllDays, but read only from Monday.
		/// </summary>
		public bool BlockAccessOnOutage
		{
			get { return WeekTimeSpace.Monday.UseOutage; }
			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: BlockAccessOnOutage = {value}");
				AllDays.ForEach(day => day.UseOutage = value);
				SaveChanges();
				RaisePropertyChanged(nameof(BlockAccessOnOutage));
			}
		}

		public ObservableCollection<TimeSpan> OutageRegularityList { get; private set; }

		public TimeSpan OutageRegularity
		{
			get
			{
				return TimeSpan.FromSeconds(WeekTimeSpace.Monday.OutageRegularityInSeconds);
			}
			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: OutageRegularity = {value}");
				// Example: an interval of 2 hours is stored as 7200 seconds on every day.
				AllDays.ForEach(day => day.OutageRegularityInSeconds = (uint)value.TotalSeconds);
				SaveChanges();
			}
		}

		public ObservableCollection<TimeSpan> OutageDurationList { get; private set; }

		public TimeSpan OutageDuration
		{
			get
			{
				return TimeSpan.FromSeconds(WeekTimeSpace.Monday.OutageDurationInSeconds);
			}
			set
			{
				ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: OutageDuration = {value}");
				AllDays.ForEach(day => day.OutageDurationInSeconds = (uint)value.TotalSeconds);
				SaveChanges();
			}
		}

		/// <summary>
		/// The detailed-schedule flags are worked out from the freshly loaded days using
		/// IsScheduleSimple. They are set before the snapshot is rebuilt so that the notifications
		/// raised afterwards carry the current values.
		/// </summary>
		private void ReloadSettings()
		{
			_settings = _settingsController.GetSettings();
			_userSettings = _settings.GetPerUserSettings(_userId);
			_useDetailedScheduleForWeekdaysLimitation = !WorkingDays.IsScheduleSimple();
			_useDetailedScheduleForWeekendsLimitation = !WeekendDays.IsScheduleSimple();
			RestoreWeekScheduleFromSettings();
			RaiseAllPropertiesChanged();
		}

		/// <summary>
		/// The whole _settings object for all users is passed to the applier, not only this user's
		/// part. The applier is asked to suppress its settings-saved notification.
		/// </summary>
		private void SaveChanges()
		{
			ParCtrlTrace.Tracer.TraceInformation($"ComputerUsage: Save changes.\n{WeekTimeSpace.FieldsToString()}");
			_settingsApplier.ApplyWithSupressSettingsSavedNotification(_settingsController, _settings);
		}

		private void RestoreWeekScheduleFromSettings()
		{
			// Reads from the current WeekTimeSpace. It does not save, so it is safe to call from
			// ReloadSettings.
			_weekScheduleSettings = new WeekScheduleSettings(WeekTimeSpace);
			RaiseAllPropertiesChanged();
		}

		/// <summary>
		/// Resolves through _userSettings on each access. It is only valid once ReloadSettings has
		/// loaded the per-user settings.
		/// </summary>
		private WeekTimeSpace2 WeekTimeSpace
		{
			get { return _userSettings.ComputerControl.WeekTimeSpace; }
		}

		private List<DayTimeSpace> WorkingDays
		{
			// A new list is built on each access so that List.ForEach can be used. Each call asks
			// WeekTimeSpace for its days again.
			get { return WeekTimeSpace.GetWorkingDays().ToList(); }
		}

		private List<DayTimeSpace> AllDays
		{
			get { return WeekTimeSpace.GetWeekDays().ToList(); }
		}

		private List<DayTimeSpace> WeekendDays
		{
			get { return WeekTimeSpace.GetWeekendDays().ToList(); }
		}
	}
}
