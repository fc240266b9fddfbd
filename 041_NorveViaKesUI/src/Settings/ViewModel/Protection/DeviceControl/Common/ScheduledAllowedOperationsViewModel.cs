/*
 * Wraps one schedule's allowed operations as an editable row. The constructor copies Enabled,
 * AllowRead, AllowWrite and AllowAdbAccess from the native AllowedOperations, and the properties
 * edit those copies with change notification. ToNativeAllowedOperations builds a new native object
 * from the edited values. The operations' ScheduleId must match the schedule's Id, and the
 * schedule supplies the row's name.
 */
using NorveVia.Kes.UI.DeviceControl.SettingsExtensions;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common;

public sealed class ScheduledAllowedOperationsViewModel : SwitchableAndCheckableListItemBase
{
	private bool _allowRead;

	private bool _allowWrite;

	private bool _allowAdbAccess;

	private readonly AllowedOperations _singleScheduleOperations;

	private readonly Schedule _schedule;

	public uint ScheduleId => _singleScheduleOperations.ScheduleId;

	public string ScheduleName => _schedule.Name;

	/// <summary>
	/// A null or empty schedule name marks the default schedule.
	/// </summary>
	public bool IsDefaultSchedule => string.IsNullOrEmpty(ScheduleName);

	public bool AllowRead
	{
		get
		{
			return _allowRead;
		}
		set
		{
			_allowRead = value;
			RaisePropertyChanged("AllowRead");
		}
	}

	public bool AllowWrite
	{
		get
		{
			return _allowWrite;
		}
		set
		{
			_allowWrite = value;
			RaisePropertyChanged("AllowWrite");
		}
	}

	public bool AllowAdbAccess
	{
		get
		{
			return _allowAdbAccess;
		}
		set
		{
			_allowAdbAccess = value;
			RaisePropertyChanged("AllowAdbAccess");
		}
	}

	/// <summary>
	/// Builds a row for a schedule that has no stored operations yet, using the operations
	/// CreateNewAllowedOperations derives from that schedule.
	/// </summary>
	internal ScheduledAllowedOperationsViewModel(Schedule schedule)
		: this(schedule.CreateNewAllowedOperations(), schedule)
	{
	}

	internal ScheduledAllowedOperationsViewModel(AllowedOperations singleScheduleOperations, Schedule schedule)
	{
		_singleScheduleOperations = Guard.EnsureArgumentIsNotNull(singleScheduleOperations, null, "singleScheduleOperations");
		_schedule = Guard.EnsureArgumentIsNotNull(schedule, null, "schedule");
		// A mismatch fails the assertion, because the row's ScheduleId and ScheduleName come from
		// different objects.
		Guard.Assert(singleScheduleOperations.ScheduleId == schedule.Id, $"{singleScheduleOperations} doesn`t match {schedule}");
		base.Enabled = _singleScheduleOperations.Enabled;
		_allowRead = _singleScheduleOperations.AllowRead;
		_allowWrite = _singleScheduleOperations.AllowWrite;
		_allowAdbAccess = _singleScheduleOperations.AllowAdbAccess;
	}

	public override bool IsValid()
	{
		// Validity depends only on the row having a schedule.
		return _schedule != null;
	}

	public AllowedOperations ToNativeAllowedOperations()
	{
		// A new object is returned each time, and connect, disconnect and delete are set to true
		// whatever the source operations held.
		return new AllowedOperations
		{
			ScheduleId = ScheduleId,
			Enabled = base.Enabled,
			AllowRead = AllowRead,
			AllowWrite = AllowWrite,
			AllowAdbAccess = AllowAdbAccess,
			AllowConnect = true,
			AllowDisconnect = true,
			AllowDelete = true
		};
	}
}
