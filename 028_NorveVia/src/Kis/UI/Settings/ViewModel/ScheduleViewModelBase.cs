/*
 * A schedule settings page edits a scan task's schedule in place and commits it. The constructor
 * wraps the injected settings as a scan-task schedule and deep-copies its starting TaskSchedule as
 * a baseline. Every property setter goes through Apply, which changes the live schedule and makes
 * the Commit command re-check CanSaveSchedule. CanSaveSchedule compares the live schedule with
 * that baseline. The visibility flags depend on the effective ScheduleType and on ScanType. A
 * commit persists the schedule, raises Committed and, for full and critical-area scans, sends a
 * usage event.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;

using NorveVia.UI.Common.Services.Schedule;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

/// <summary>
/// Base view model for schedule settings.
/// </summary>
public abstract class ScheduleViewModelBase : BaseViewModel
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Settings");

    /// <summary>
    /// Baseline for HasChanges, taken once in the constructor. Commit stays disabled while the live
    /// TaskSchedule equals it.
    /// </summary>
    private readonly TaskSchedule _originalTaskSchedule;

    /// <summary>
    /// The live, editable schedule that every property reads and writes. Edits stay pending until
    /// SaveSchedule calls Apply on this object.
    /// </summary>
    private readonly IPragueTaskScheduleSettings<ScanTaskSchedule> _scheduleSettings;

    private readonly KisUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;

    /// <summary>
    /// While true, ScheduleType reports Manually whatever value is stored, and CanSaveSchedule
    /// returns false.
    /// </summary>
    private bool _isOnlyManualScheduleAllowed;
    /// <summary>
    /// Only IsShowScanDailyPause depends on this.
    /// </summary>
    private readonly bool _isKes;

    protected ScheduleViewModelBase(
        IScheduleSettings scheduleSettings,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        ProductType productType)
    {
        Guard.ArgumentIsNotNull(scheduleSettings);
        Guard.ArgumentIsNotNull(uiEventFactory);
        Guard.ArgumentIsNotNull(uiEventSender);

        _isKes = productType.IsKes();
        // The deep copy below is taken from this converted wrapper, so the baseline and the later
        // edits refer to the same schedule.
        _scheduleSettings = scheduleSettings.ToScanTaskScheduleSettings();

        // get copy of value. Don't save reference to TaskSchedule
        _originalTaskSchedule = (TaskSchedule)((PragueStruct)_scheduleSettings.Schedule.TaskSchedule).DeepCopyStruct();
        _uiEventFactory = uiEventFactory;
        _uiEventSender = uiEventSender;
        // The Commit command runs SaveSchedule only while CanSaveSchedule holds. Apply and the
        // IsOnlyManualScheduleAllowed setter raise CanExecuteChanged so the UI asks again.
        Commit = new RelayCommand(SaveSchedule, CanSaveSchedule);
    }

    /// <summary>
    /// Gets the scan type.
    /// </summary>
    /// <value>The type of the scan.</value>
    public abstract ScanTaskType ScanType { get; }

    /// <summary>
    /// Gets the schedule modes.
    /// </summary>
    /// <value>The schedule modes.</value>
    public abstract IEnumerable<ScheduleType> ScheduleModes { get; }

    /// <summary>
    /// Gets or sets a value indicating whether [dont run several scans simultaniously].
    /// </summary>
    /// <value>
    /// <c>true</c> if [dont run several scans simultaniously]; otherwise, <c>false</c>.
    /// </value>
    public bool DontRunSeveralScansSimultaniously
    {
        get => _scheduleSettings.Schedule.QueueIfOtherOdsTaskRunning;
        // Going through Apply re-evaluates Commit. This setter raises no PropertyChanged of its
        // own.
        set => Apply(schedule => schedule.QueueIfOtherOdsTaskRunning = value);
    }

    /// <summary>
    /// Occurs when [committed].
    /// </summary>
    public event EventHandler? Committed;

    /// <summary>
    /// Gets the close command.
    /// </summary>
    /// <value>The close command.</value>
    public ICommand CloseCommand { get; private set; } = null!;

    /// <summary>
    /// Gets the commit command.
    /// </summary>
    /// <value>The commit command.</value>
    public RelayCommand Commit { get; }

    /// <summary>
    /// Uses the effective type, so the warning also shows while IsOnlyManualScheduleAllowed forces
    /// Manually.
    /// </summary>
    public virtual bool ShouldShowWarning => ScheduleType == ScheduleType.Manually;

    /// <summary>
    /// Gets or sets the type of the schedule.
    /// </summary>
    /// <value>The type of the schedule.</value>
    public ScheduleType ScheduleType
    {
        // The forced-manual flag overrides the stored type for every reader, including all the Is*
        // flags below and ShouldShowWarning.
        get => IsOnlyManualScheduleAllowed
            ? ScheduleType.Manually
            : _scheduleSettings.Schedule.ScheduleType;
        set
        {
            // Compares against the stored type, not the effective one. While forced-manual,
            // assigning Manually over a stored Weekly still writes Manually.
            if (_scheduleSettings.Schedule.ScheduleType == value)
            {
                return;
            }

            Apply(schedule =>
            {
                schedule.ScheduleType = value;
                // A type change alters nearly every Is* visibility flag, so all properties are
                // raised instead of listing them.
                RaiseAllPropertiesChanged();
            });
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether only manual schedule is allowed.
    /// </summary>
    public bool IsOnlyManualScheduleAllowed
    {
        get => _isOnlyManualScheduleAllowed;
        protected set
        {
            if (_isOnlyManualScheduleAllowed == value)
            {
                return;
            }

            _isOnlyManualScheduleAllowed = value;
            // ScheduleType is raised too because its getter reads this flag. The flag also feeds
            // CanSaveSchedule, hence the CanExecuteChanged call.
            RaisePropertyChanged(nameof(IsOnlyManualScheduleAllowed));
            RaisePropertyChanged(nameof(ScheduleType));
            Commit.RaiseCanExecuteChanged();
        }
    }

    public bool IsScheduleMonthly => ScheduleType == ScheduleType.ByMonth;

    public bool IsScheduleWeekly => ScheduleType == ScheduleType.Weekly;

    public bool IsShowRunOnlyIfPcLocked
    {
        get
        {
            // The condition is true for AfterUpdate with any scan type, or for the listed scan
            // types with any type except Manually. Examples: AfterUpdate with any scan gives true,
            // Weekly with FullScan gives true, and Manually always gives false.
            return (ScheduleType == ScheduleType.AfterUpdate ||
                    ScanType is
                        ScanTaskType.FullScan or
                        ScanTaskType.CustomAreaScan or
                        ScanTaskType.CriticalAreaScan or
                        ScanTaskType.StartupScan or
                        ScanTaskType.VulnerabilityScan or
                        ScanTaskType.IntelliFenceScan or
                        ScanTaskType.SystemIntegrityCheckTask) &&
                   ScheduleType != ScheduleType.Manually;
        }
    }

    public bool IsShowRunSkippedTasks => ScheduleType
        is ScheduleType.Weekly
        or ScheduleType.ByMonth
        or ScheduleType.InTime
        or ScheduleType.OnStartup;

    public bool IsShowAfterProductStartDelay => ScheduleType is
        ScheduleType.Weekly or
        ScheduleType.ByMonth or
        ScheduleType.InTime or
        ScheduleType.AfterInactivityTimeout or
        ScheduleType.AfterUpdate or
        ScheduleType.AfterTargetAppExit;

    public bool IsShowTime => ScheduleType
        is ScheduleType.Weekly
        or ScheduleType.ByMonth
        or ScheduleType.InTime
        or ScheduleType.OnStartup;

    public bool IsShowDateAndTime => ScheduleType == ScheduleType.InTime;

    public bool IsShowAfterStartupDelay => ScheduleType == ScheduleType.OnStartup;

    /// <summary>
    /// Shown only for the KES product type, only when the schedule is not Manually, and only for
    /// the listed scan types.
    /// </summary>
    public bool IsShowScanDailyPause => _isKes &&
                                        ScheduleType != ScheduleType.Manually &&
                                        ScanType is
                                            ScanTaskType.FullScan or
                                            ScanTaskType.CustomAreaScan or
                                            ScanTaskType.CriticalAreaScan or
                                            ScanTaskType.StartupScan or
                                            ScanTaskType.VulnerabilityScan or
                                            ScanTaskType.IntelliFenceScan or
                                            ScanTaskType.SystemIntegrityCheckTask;

    public uint DayOfMonth
    {
        get => _scheduleSettings.Schedule.DayOfMonth;
        set => Apply(schedule =>
        {
            schedule.DayOfMonth = value;
            RaisePropertyChanged(nameof(DayOfMonth));
        });
    }

    /// <summary>
    /// CanSaveSchedule checks this only when the effective type is ByMonth.
    /// </summary>
    public bool IsValidDayOfMonth => _scheduleSettings.Schedule.IsDayOfMonthValid;

    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "ObservableCollection does not inherit IDisposable")]
    public System.Collections.ObjectModel.ObservableCollection<DayOfWeek> DaysOfWeek =>
        new(PragueTaskScheduleExtensions.GetDaysOfWeek());

    [SuppressMessage(
        "Microsoft.Reliability",
        "CA2000:DisposeObjectsBeforeLosingScope",
        Justification = "ObservableCollection does not inherit IDisposable")]
    public System.Collections.ObjectModel.ObservableCollection<DayOfWeekChecked> DaysOfWeekChecked =>
        new(_scheduleSettings.Schedule.GetDaysOfWeekChecked);

    public uint StartDelay
    {
        get => _scheduleSettings.Schedule.StartDelay;
        set => Apply(schedule =>
        {
            schedule.StartDelay = value;
            RaisePropertyChanged(nameof(StartDelay));
        });
    }

    public ushort MinutesCount
    {
        get => _scheduleSettings.Schedule.MinutesCount;
        set => Apply(schedule =>
        {
            schedule.MinutesCount = value;
            RaisePropertyChanged(nameof(MinutesCount));
        });
    }

    public ushort HoursCount
    {
        get => _scheduleSettings.Schedule.HoursCount;
        set => Apply(schedule =>
        {
            schedule.HoursCount = value;
            RaisePropertyChanged(nameof(HoursCount));
        });
    }

    public uint DaysCount
    {
        get => _scheduleSettings.Schedule.DaysCount;
        set => Apply(schedule =>
        {
            schedule.DaysCount = value;
            RaisePropertyChanged(nameof(DaysCount));
        });
    }

    public TimeSpan Time
    {
        get => _scheduleSettings.Schedule.TimeOfDay;
        set => Apply(schedule =>
        {
            // Raises Date as well as Time, so bindings for both re-read the schedule after the
            // change.
            schedule.TimeOfDay = value;
            RaisePropertyChanged(nameof(Time));
            RaisePropertyChanged(nameof(Date));
        });
    }

    public DateTime Date
    {
        // An unset date, equal to the Unix initial date, is shown as today. No date is written
        // back, so HasChanges is not affected.
        get => _scheduleSettings.Schedule.DateTime.Date == DateTimeUnix.InitialDateTime
            ? DateTime.Now.Date
            : _scheduleSettings.Schedule.DateTime.Date;
        set => Apply(schedule =>
        {
            schedule.DateTime = value;
            RaisePropertyChanged(nameof(Date));
            // Time is raised too, mirroring the Time setter.
            RaisePropertyChanged(nameof(Time));
        });
    }

    public DayOfWeek DayOfWeek
    {
        get => _scheduleSettings.Schedule.DayOfWeek;
        set => Apply(schedule =>
        {
            schedule.DayOfWeek = value;
            RaisePropertyChanged(nameof(DayOfWeek));
        });
    }

    public bool RunSkippedTasks
    {
        get => _scheduleSettings.Schedule.RunIfSkipped;
        set => Apply(schedule =>
        {
            schedule.RunIfSkipped = value;
            RaisePropertyChanged(nameof(RunSkippedTasks));
        });
    }

    /// <summary>
    /// Gets or sets a value indicating whether to run even if PC is locked.
    /// </summary>
    /// <value>
    ///   <c>true</c> if to run even if PC is locked; otherwise, <c>false</c>.
    /// </value>
    public bool RunEvenIfPcLocked
    {
        get => _scheduleSettings.Schedule.RunEvenIfComputerIsLockedOrSplashScreenIsShown;
        set => Apply(schedule =>
        {
            schedule.RunEvenIfComputerIsLockedOrSplashScreenIsShown = value;
            RaisePropertyChanged(nameof(RunEvenIfPcLocked));
        });
    }

    /// <summary>
    /// Gets or sets a value indicating whether [pause enabled].
    /// </summary>
    /// <value>
    /// <c>true</c> if [pause enabled]; otherwise, <c>false</c>.
    /// </value>
    public bool PauseEnabled
    {
        get => _scheduleSettings.Schedule.PauseEnabled;
        set => Apply(schedule =>
        {
            schedule.PauseEnabled = value;
            RaisePropertyChanged(nameof(PauseEnabled));
        });
    }

    /// <summary>
    /// Gets or sets the pause start time.
    /// </summary>
    /// <value>
    /// The pause start time.
    /// </value>
    public TimeSpan PauseStartTime
    {
        get => _scheduleSettings.Schedule.PauseStartTime;
        set => Apply(schedule =>
        {
            // Keeps start no later than end. Example: start 08:00, end 09:00, new start 10:00. The
            // end is first set to 10:00, and its nested check (08:00 > 10:00) fails, so the
            // recursion stops. Then the start becomes 10:00. Each nested set runs Apply again.
            if (PauseEndTime < value)
            {
                PauseEndTime = value;
            }

            schedule.PauseStartTime = value;
            RaisePropertyChanged(nameof(PauseStartTime));
        });
    }

    /// <summary>
    /// Gets or sets the pause end time.
    /// </summary>
    /// <value>
    /// The pause end time.
    /// </value>
    public TimeSpan PauseEndTime
    {
        get => _scheduleSettings.Schedule.PauseEndTime;
        set => Apply(schedule =>
        {
            // The mirror rule: an end earlier than the current start pulls the start down to it.
            // The nested PauseStartTime check then fails, so the recursion stops there.
            if (PauseStartTime > value)
            {
                PauseStartTime = value;
            }

            schedule.PauseEndTime = value;
            RaisePropertyChanged(nameof(PauseEndTime));
        });
    }

    /// <summary>
    /// Gets or sets a value indicating whether [cancel schedule].
    /// </summary>
    /// <value>
    /// <c>true</c> if [cancel schedule]; otherwise, <c>false</c>.
    /// </value>
    public bool CancelScheduleEnabled
    {
        get => _scheduleSettings.Schedule.CancelScheduleEnabled;
        set => Apply(schedule =>
        {
            schedule.CancelScheduleEnabled = value;
            RaisePropertyChanged(nameof(CancelScheduleEnabled));
        });
    }

    public DateTime CancelScheduleDate
    {
        // As with Date, an unset cancel date reads as today without changing the stored value.
        get => _scheduleSettings.Schedule.CancelScheduleDate == DateTimeUnix.InitialDateTime
            ? DateTime.Now.Date
            : _scheduleSettings.Schedule.CancelScheduleDate;
        set => Apply(schedule =>
        {
            schedule.CancelScheduleDate = value;
            RaisePropertyChanged(nameof(CancelScheduleDate));
        });
    }

    public uint WeeksCount
    {
        get => _scheduleSettings.Schedule.WeeksCount;
        set => Apply(schedule =>
        {
            schedule.WeeksCount = value;
            RaisePropertyChanged(nameof(WeeksCount));
        });
    }

    /// <summary>
    /// Sets new time for scheduled scan; schedule type is set to 'once'
    /// </summary>
    /// <param name="scheduledDateTime">Scheduled date and time.</param>
    public void SetExactScheduleDateTime(DateTime scheduledDateTime)
    {
        // Clears the forced-manual mode first, so the new exact time becomes the effective type
        // and Commit can enable.
        IsOnlyManualScheduleAllowed = false;

        Apply(schedule =>
        {
            schedule.SetExactScheduleDateTime(scheduledDateTime);
            // Every property is raised because the schedule type and several fields change at
            // once.
            RaiseAllPropertiesChanged();
        });
    }

    private void SaveSchedule()
    {
        Tracer.TraceInformation("Save schedule");
        // The old and new schedules are read only to write them to the trace before saving.
        var newSchedule = _scheduleSettings.Schedule.GetTaskSchedule();

        var oldSchedule = _scheduleSettings.Schedule.GetOriginTaskSchedule();

        Tracer.TraceInformation($"Scan: origin schedule [ {oldSchedule.FieldsToString()} ]");
        Tracer.TraceInformation($"Scan: Save schedule [ {newSchedule.FieldsToString()} ]");

        // Persists the pending changes held by the settings wrapper.
        _scheduleSettings.Apply();

        // Subscribers hear of the commit after the settings are applied and before the usage event
        // is sent.
        Committed?.Invoke(this, EventArgs.Empty);
        SendScanScheduleChangedStatistic();
    }

    /// <summary>
    /// Saving needs three things: a difference from the baseline, no forced-manual mode, and a
    /// valid day of month when the type is ByMonth. Example: ByMonth with an invalid day keeps
    /// Commit disabled even when other fields changed.
    /// </summary>
    private bool CanSaveSchedule() => HasChanges() && !IsOnlyManualScheduleAllowed &&
        (ScheduleType != ScheduleType.ByMonth || IsValidDayOfMonth);

    private bool HasChanges()
    {
        // Runs on every CanExecute query, which follows each Apply, so both schedules are logged
        // at debug level each time.
        TaskSchedule schedule = _scheduleSettings.Schedule.TaskSchedule;
        Tracer.TraceDebug($"HasChanges: origin schedule [ {_originalTaskSchedule.FieldsToString()} ]");
        Tracer.TraceDebug($"HasChanges: current schedule [ {schedule.FieldsToString()} ]");
        return !_originalTaskSchedule.Equals(schedule);
    }

    private void Apply(Action<ScanTaskSchedule> action)
    {
        // The single write path for schedule edits, so Commit's enabled state always follows the
        // latest change.
        action(_scheduleSettings.Schedule);
        Commit.RaiseCanExecuteChanged();
    }

    private void SendScanScheduleChangedStatistic()
    {
        // Scan types without a mapping send no event.
        if (TryConvertToSceduleScanType(ScanType, out var scheduleScanType))
        {
            var uiEvent = _uiEventFactory.CreateScanScheduleChangedEvent(scheduleScanType);

            _uiEventSender.Send(uiEvent);
        }
    }

    /// <summary>
    /// Maps FullScan to FullScan and CriticalAreaScan to QuickScan. For any other scan type the out
    /// value is FullScan, but false is returned and the caller does not use it.
    /// </summary>
    private bool TryConvertToSceduleScanType(ScanTaskType scanTaskType, out ScheduleScanType scheduleScanType)
    {
        switch (scanTaskType)
        {
            case ScanTaskType.FullScan:
                scheduleScanType = ScheduleScanType.FullScan;
                return true;

            case ScanTaskType.CriticalAreaScan:
                scheduleScanType = ScheduleScanType.QuickScan;
                return true;
        }

        scheduleScanType = ScheduleScanType.FullScan;

        return false;
    }
}
