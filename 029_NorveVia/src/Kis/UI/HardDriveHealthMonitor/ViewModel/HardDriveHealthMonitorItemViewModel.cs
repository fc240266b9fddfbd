/*
 * Shows the health card for one drive. The constructor copies the drive's fixed details from its
 * description, builds commands for navigation and help links, and starts a background read of
 * SMART data. When the read succeeds, the disk and temperature statuses are worked out and a
 * statistics event goes to InUiAsync for each status that changed. Activate passes the result to
 * OnSmartDataLoaded on the UI thread, which fills in health, counters and temperature and moves
 * DataState from Loading to Ready, or to None if there is no data. DiskStatus and
 * IsBackupAvailable are worked out from Health, so the Health setter raises change notices for
 * both.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Converters;
using NorveVia.Kis.UI.PerformanceTools.Models;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation;
using NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel
{
	[UiEventStatistics(Send = Send.Atomic)]
	public sealed class HardDriveHealthMonitorItemViewModel : BaseViewModel, IActivationAware
	{
		/// <summary>
		/// One shared tracer for every instance; the constructor and the load results log through
		/// it.
		/// </summary>
		private static readonly ComponentTracer Trace = ComponentTracer.Get("HardDriveMonitor");

		private readonly IDriveHealthMonitor _driveHealthMonitor;
		private readonly IUiEventSender _uiEventSender;
		private readonly KisUiEventFactory _uiEventFactory;

		/// <summary>
		/// Created once in the constructor and kept so that Activate can attach to it whether or
		/// not the read has finished.
		/// </summary>
		private readonly Task<Option<DriveSmartInformation>> _smartRequest;

		/// <summary>
		/// Last statuses for which a change event was queued; only LoadSmartData writes them, and
		/// they start at the enum's default value.
		/// </summary>
		private SmartAttributeStatus _oldTemperatureStatus;
		private SmartAttributeStatus _oldDiskStatus;

		private HardDiskTemperature _temperature;
		private double? _health;
		private uint    _powerCycleCount;
		private uint    _powerOnHours;
		private DataState _dataState;

		private bool _powerCycleCountIsAvailable;
		private bool _powerOnHoursIsAvailable;

		public HardDriveHealthMonitorItemViewModel(
			ViewNavigator viewNavigator,
			ProductUrlProvider urlProvider,
			IDriveHealthMonitor driveHealthMonitor,
			DriveHealthInformation driveDescription,
			IUiEventSender uiEventSender,
			KisUiEventFactory uiEventFactory)
		{
			Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
			Guard.ArgumentIsNotNull(urlProvider, nameof(urlProvider));
			Guard.ArgumentIsNotNull(driveHealthMonitor, nameof(driveHealthMonitor));
			Guard.ArgumentIsNotNull(driveDescription, nameof(driveDescription));
			Guard.ArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
			Guard.ArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));

			_driveHealthMonitor = driveHealthMonitor;
			_uiEventSender = uiEventSender;
			_uiEventFactory = uiEventFactory;

			DriveCommonInformation common = driveDescription.CommonInformation;

			// DriveId must be set before the request starts at the end of the constructor, because
			// LoadSmartData reads it on the request task.
			DriveId = driveDescription.Id;
			Model = common.DeviceModel;
			FirmwareVersion = common.FirmwareVersion;
			SerialNumber = common.SerialNumber;
			DiskCapacity = common.UserCapacityBytes;

			DriveType = common.Type;
			// This first value comes from the description; a successful SMART load replaces it
			// later, and the setter already raises DiskStatus and IsBackupAvailable.
			Health = driveDescription.Health;

			// For example, Model "M1" and SerialNumber "S9" give "M1 S9"; string.Concat treats a
			// null part as empty.
			DisplayName = string.Concat(Model, " ", SerialNumber);

			Trace.TraceInformation($"Model:{Model} Id:{DriveId} SerialNumber:{SerialNumber} DiskCapacity:{DiskCapacity} Health:{Health} DriveType:{DriveType}");

			// Built once from the description; nothing in this class adds or removes volumes
			// later.
			Volumes = new ObservableCollection<HardDriveVolume>(
				common.Volumes.Select(HardDriveVolume.FromVolume));

			ShowDetailedReport =
				new DelegateCommand(() => viewNavigator.ShowHardDriveHealthMonitorDetailedReport(DriveId));

			ShowHistory =
				new DelegateCommand(() => viewNavigator.ShowHardDriveHealthMonitorHistory(DriveId));

			OpenKbArticle =
				new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.HardDriveMonitorHelpLink()));

			OpenSmartFailKbArticle =
				new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.HardDriveMonitorSmartDataFailLink()));

			OpenHowToSaveDataKbArticle =
				new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.HardDriveMonitorHowToSaveDataLink()));

			OpenBackup =
				new DelegateCommand(() => viewNavigator.ShowHardDriveHealthMonitorBackupWizard(DriveId));

			// Set before the request starts, so the view shows the loading state until
			// OnSmartDataLoaded sets Ready or None.
			DataState = DataState.Loading;

			_smartRequest = RequestSmartData();
		}

		/// <summary>
		/// Every instance reports SwitchDisk as its item id for the statistics set up by the class
		/// attribute.
		/// </summary>
		[UiEventItemId]
		public Action StatisticsAction => Action.SwitchDisk;

		public string DriveId { get; }

		public string Model { get; }

		public string FirmwareVersion { get; }

		public string SerialNumber { get; }

		public string DisplayName { get; }

		public ulong DiskCapacity { get; }

		public DriveType DriveType { get; }

		public ObservableCollection<HardDriveVolume> Volumes { get; }

		/// <summary>
		/// True only when the disk is Bad and at least one volume has a non-empty mount point; a
		/// volume whose mount points are all null or "" does not count. Only the Health setter
		/// signals a change in this value.
		/// </summary>
		public bool IsBackupAvailable =>
			DiskStatus == SmartAttributeStatus.Bad && Volumes.Select(s => s.MountPoints.Any(mp => !string.IsNullOrEmpty(mp))).Any(_ => _);

		public ICommand ShowHistory { get; }

		public ICommand ShowDetailedReport { get; }

		public ICommand OpenKbArticle { get; }

		public ICommand OpenHowToSaveDataKbArticle { get; }

		public ICommand OpenSmartFailKbArticle { get; }

		public ICommand OpenBackup { get; }

		public HardDiskTemperature Temperature
		{
			get { return _temperature; }
			private set
			{
				if(_temperature == value)
					return;

				_temperature = value;
				RaisePropertyChanged(nameof(Temperature));
			}
		}

		public double? Health
		{
			get { return _health; }
			private set
			{
				// DiskStatus and IsBackupAvailable have no setters of their own, so their change
				// notices are raised here along with Health's.
				if(_health == value)
					return;

				_health = value;
				RaisePropertyChanged(nameof(DiskStatus));
				RaisePropertyChanged(nameof(IsBackupAvailable));
				RaisePropertyChanged(nameof(Health));
			}
		}

		public uint PowerCycleCount
		{
			get { return _powerCycleCount; }
			private set
			{
				if(_powerCycleCount == value)
					return;

				_powerCycleCount = value;
				RaisePropertyChanged(nameof(PowerCycleCount));
			}
		}

		[SuppressMessage("ReSharper", "UnusedMember.Global")]
		public bool PowerCycleCountIsAvailable
		{
			get { return _powerCycleCountIsAvailable; }
			private set
			{
				if(_powerCycleCountIsAvailable == value)
					return;

				// IsCountersAvailable depends on both availability flags, so each flag's setter
				// raises it as well.
				_powerCycleCountIsAvailable = value;
				RaisePropertyChanged(nameof(PowerCycleCountIsAvailable));
				RaisePropertyChanged(nameof(IsCountersAvailable));
			}
		}

		public uint PowerOnHours
		{
			get { return _powerOnHours; }
			private set
			{
				if(_powerOnHours == value)
					return;

				_powerOnHours = value;
				RaisePropertyChanged(nameof(PowerOnHours));
			}
		}

		[SuppressMessage("ReSharper", "UnusedMember.Global")]
		public bool PowerOnHoursIsAvailable
		{
			get { return _powerOnHoursIsAvailable; }
			private set
			{
				if(_powerOnHoursIsAvailable == value)
					return;

				_powerOnHoursIsAvailable = value;
				RaisePropertyChanged(nameof(PowerOnHoursIsAvailable));
				RaisePropertyChanged(nameof(IsCountersAvailable));
			}
		}

		/// <summary>
		/// True when either counter was reported, even if the other one is missing.
		/// </summary>
		public bool IsCountersAvailable => PowerOnHoursIsAvailable || PowerCycleCountIsAvailable;

		public DataState DataState
		{
			get { return _dataState; }
			private set
			{
				if(_dataState == value)
					return;

				_dataState = value;
				RaisePropertyChanged(nameof(DataState));
			}
		}

		/// <summary>
		/// Worked out again from Health on every read; a null Health goes through the same
		/// conversion.
		/// </summary>
		public SmartAttributeStatus DiskStatus => HardDriveHistoryChartHelpers.ConvertHealthToStatus(Health);

		public void Activate()
		{
			// The request is created once per instance, so each activation applies the same result
			// and does not read the drive again.
			_smartRequest.ContinueOnUi(OnSmartDataLoaded);
		}

		/// <summary>
		/// Runs on the UI thread through ContinueOnUi. When no data comes back, only DataState
		/// changes, and Health keeps the value from the drive description.
		/// </summary>
		private void OnSmartDataLoaded(Option<DriveSmartInformation> smOption)
		{
			if(smOption.HasValue)
			{
				DriveSmartInformation driveSmartInformation = smOption.Value;

				Trace.TraceInformation($"Id:{DriveId} Health:{driveSmartInformation.Health} PowerCycleCount:{driveSmartInformation.PowerCycleCount} PowerOnHours:{driveSmartInformation.PowerOnHours} HasTemperature:{driveSmartInformation.Temperature.HasValue}");

				Health = driveSmartInformation.Health;

				// A missing count is stored as 0, and the flag set next tells it apart from a real
				// reading of 0; PowerOnHours follows the same pattern.
				PowerCycleCount = driveSmartInformation.PowerCycleCount ?? 0;
				PowerCycleCountIsAvailable = driveSmartInformation.PowerCycleCount.HasValue;

				PowerOnHours = driveSmartInformation.PowerOnHours ?? 0;
				PowerOnHoursIsAvailable = driveSmartInformation.PowerOnHours.HasValue;

				Temperature = driveSmartInformation.Temperature.HasValue
			                  	? new HardDiskTemperature(driveSmartInformation.Temperature.Value)
			                  	: null;

				// Set last, so every value is already in place when the view switches to the ready
				// state.
				DataState = DataState.Ready;
			}
			else
			{
				Trace.TraceInformation("Data is not available");
				DataState = DataState.None;
			}
		}

		private Task<Option<DriveSmartInformation>> RequestSmartData()
		{
			return Task.Factory.StartNew(LoadSmartData);
		}

		/// <summary>
		/// Runs on the task started by RequestSmartData. Any result other than sOk gives None,
		/// which OnSmartDataLoaded turns into DataState.None without sending any status event.
		/// </summary>
		private Option<DriveSmartInformation> LoadSmartData()
		{
			DriveSmartInformation driveSmartInformation;

			ResultCode result = _driveHealthMonitor.GetDriveSmartStatus(DriveId, out driveSmartInformation);

			if(result == ResultCode.sOk)
			{
				CompositeStatus status;

				SmartAttributeStatus diskStatus =
					HardDriveHistoryChartHelpers.ConvertHealthToStatus(driveSmartInformation.Health);
					
				// A drive that reports no temperature counts as Unknown, which MakeCompositeStatus
				// treats as unknown.
				SmartAttributeStatus temperatureStatus = driveSmartInformation.Temperature.HasValue
					                                         ? driveSmartInformation.Temperature.Value.Status
					                                         : SmartAttributeStatus.Unknown;

				status = MakeCompositeStatus(diskStatus, temperatureStatus);

				// An event is queued only when the status differs from the last one recorded, so a
				// status equal to the field's default value sends nothing on the first load.
				if(_oldDiskStatus != diskStatus)
				{
					_oldDiskStatus = diskStatus;
					// The lambda captures the local diskStatus, so the queued event carries the
					// value from this load even if it runs later.
					InUiAsync(() => _uiEventSender.Send(_uiEventFactory.GetDriveStatusChangedEvent(this, diskStatus,
						HdhmStatusChangedSource.Disk)));
				}

				if(_oldTemperatureStatus != temperatureStatus)
				{
					_oldTemperatureStatus = temperatureStatus;
					InUiAsync(() => _uiEventSender.Send(_uiEventFactory.GetDriveStatusChangedEvent(this, temperatureStatus,
					HdhmStatusChangedSource.Temperature)));
				}
				
				return Option.FromReference(driveSmartInformation);
			}

			return Option<DriveSmartInformation>.None;
		}

		/// <summary>
		/// Does nothing; the SMART request is not cancelled, and a later Activate still gets its
		/// result.
		/// </summary>
		public void Deactivate()
		{
		}

		public override string ToString()
		{
			// For example, DisplayName "M1 S9" gives Drive(DisplayName='M1 S9' DriveId='...') with
			// the drive's id filled in.
			return $"Drive(DisplayName='{DisplayName}' DriveId='{DriveId}')";
		}

		/// <summary>
		/// A status of Unknown maps to the "Unknown" half of the composite. For example, disk Warning
		/// with temperature Unknown gives WarningUnknown. Any value outside the four handled ones ends
		/// in UnknownUnknown.
		/// </summary>
		public CompositeStatus MakeCompositeStatus(SmartAttributeStatus diskStatus, SmartAttributeStatus temperatureStatus)
		{
			// The first half of each composite name is the disk status and the second is the
			// temperature status, so a Bad disk with a Normal temperature gives BadNormal.
			switch(diskStatus)
			{
				case SmartAttributeStatus.Unknown:

					switch(temperatureStatus)
					{
						case SmartAttributeStatus.Unknown:
							return CompositeStatus.UnknownUnknown;
						case SmartAttributeStatus.Normal:
							return CompositeStatus.UnknownNormal;
						case SmartAttributeStatus.Warning:
							return CompositeStatus.UnknownWarning;
						case SmartAttributeStatus.Bad:
							return CompositeStatus.UnknownBad;
					}

					break;

				case SmartAttributeStatus.Normal:

					switch(temperatureStatus)
					{
						case SmartAttributeStatus.Unknown:
							return CompositeStatus.NormalUnknown;
						case SmartAttributeStatus.Normal:
							return CompositeStatus.NormalNormal;
						case SmartAttributeStatus.Warning:
							return CompositeStatus.NormalWarning;
						case SmartAttributeStatus.Bad:
							return CompositeStatus.NormalBad;
					}

					break;

				case SmartAttributeStatus.Warning:

					switch(temperatureStatus)
					{
						case SmartAttributeStatus.Unknown:
							return CompositeStatus.WarningUnknown;
						case SmartAttributeStatus.Normal:
							return CompositeStatus.WarningNormal;
						case SmartAttributeStatus.Warning:
							return CompositeStatus.WarningWarning;
						case SmartAttributeStatus.Bad:
							return CompositeStatus.WarningBad;
					}

					break;

				case SmartAttributeStatus.Bad:

					switch(temperatureStatus)
					{
						case SmartAttributeStatus.Unknown:
							return CompositeStatus.BadUnknown;
						case SmartAttributeStatus.Normal:
							return CompositeStatus.BadNormal;
						case SmartAttributeStatus.Warning:
							return CompositeStatus.BadWarning;
						case SmartAttributeStatus.Bad:
							return CompositeStatus.BadBad;
					}

					break;
			}

			return CompositeStatus.UnknownUnknown;
		}

		public enum Action : int
		{
			SwitchDisk,
		}
	}
}
