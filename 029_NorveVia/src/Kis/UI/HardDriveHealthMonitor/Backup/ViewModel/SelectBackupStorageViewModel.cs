/*
 * Backs a WPF step for choosing a backup target: it lists local volumes on physical drives known
 * to the drive health monitor, plus one cloud target, and shows them in a normal-health view and a
 * bad-health view. Activate subscribes to drive connect and disconnect events and to list changes,
 * then reloads. Deactivate removes those handlers in reverse order. Loading gets physical drives
 * from the health monitor and ready drive info on a background task. It maps each volume's root
 * mount point to a drive by name and fills the shared LogicDrives list on the UI thread. The Next
 * command is enabled only while the selection is acceptable.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.Extensions;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
	public sealed class SelectBackupStorageViewModel : BaseViewModel, IActivationAware
	{
		private static readonly ComponentTracer _tracer = ComponentTracer.Get("HardDriveMonitor");

		private readonly CloudDriveViewModel _cloudDriveViewModel;
		private readonly IDrivesInfoProvider _drivesInfoProvider;
		private readonly IDriveHealthMonitor _driveHealthMonitor;
		private readonly DriveHealthMonitorEventsSubscription _driveHealthMonitorSubscription;
		private BackupTargetViewModel _selectedLogicDrive;
		private bool _isLoaded;

		public InteractionRequest RemoteVaultIsNotAvailableConfirmation { get; } = new InteractionRequest();

		public ObservableCollection<BackupTargetViewModel> LogicDrives { get; } = new ObservableCollection<BackupTargetViewModel>();

		public SelectBackupStorageViewModel(IDrivesInfoProvider drivesInfoProvider, IDriveHealthMonitor driveHealthMonitor,
			DriveHealthMonitorEventsSubscription driveHealthMonitorSubscription,
			ICommand cancelCommand, Action nextAction, Func<InteractionRequest, RelayCommand.RelayCommand, CloudDriveViewModel> cloudDriveViewModelFactory)
		{
			Guard.ArgumentIsNotNull(nextAction, null, nameof(nextAction));

			_drivesInfoProvider = Guard.EnsureArgumentIsNotNull(drivesInfoProvider, null, nameof(drivesInfoProvider));
			_driveHealthMonitor = Guard.EnsureArgumentIsNotNull(driveHealthMonitor, null, nameof(driveHealthMonitor));
			_driveHealthMonitorSubscription = Guard.EnsureArgumentIsNotNull(driveHealthMonitorSubscription, null, nameof(driveHealthMonitorSubscription));

			CancelCommand = Guard.EnsureArgumentIsNotNull(cancelCommand, null, nameof(cancelCommand));
			NextCommand = new RelayCommand.RelayCommand(nextAction, CanExecuteNextCommand);

			NormalLogicDrivesViewSource = new CollectionViewSource
			{
				Source = LogicDrives
			};

			// Both views filter the same LogicDrives list. Here, local drives pass only with
			// Normal health, and every other target (the cloud entry) passes, so the cloud target
			// shows among normal drives.
			NormalLogicDrivesViewSource.View.Filter = item =>
			{
				return ((BackupTargetViewModel)item).Match(l => l.HealthType == HealthType.Normal, _ => true);
			};

			BadLogicDrivesViewSource = new CollectionViewSource
			{
				Source = LogicDrives
			};

			// A local drive whose health is neither Normal nor Bad appears in neither view. The
			// cloud entry never appears in this view.
			BadLogicDrivesViewSource.View.Filter = item =>
			{
				return ((BackupTargetViewModel)item).Match(l => l.HealthType == HealthType.Bad, _ => false);
			};

			_cloudDriveViewModel = Guard.EnsureArgumentIsNotNull(cloudDriveViewModelFactory, null, nameof(cloudDriveViewModelFactory))(RemoteVaultIsNotAvailableConfirmation, NextCommand);
		}

        public BackupTargetViewModel SelectedLogicDrive
		{
			get { return _selectedLogicDrive; }
			set
			{
				// The callback makes the Next button re-query CanExecuteNextCommand whenever the
				// selection changes.
				SetProperty(ref _selectedLogicDrive, value, NextCommand.RaiseCanExecuteChanged, nameof(SelectedLogicDrive));
			}
		}

		public CollectionViewSource NormalLogicDrivesViewSource { get; }

		public CollectionViewSource BadLogicDrivesViewSource { get; }

        /// <summary>
        /// This is computed from the filtered view each time it is read. Views learn about list
        /// changes through the notification raised in LogicDrives_CollectionChanged.
        /// </summary>
        public bool HasBadDrives => BadLogicDrivesViewSource.View.OfType<BackupTargetViewModel>().Any();

        public void Activate()
		{
			// Each activation starts with no selection and the not-loaded state until
			// ReloadLogicDrives finishes.
			SelectedLogicDrive = null;
			IsLoaded = false;

			_driveHealthMonitorSubscription.DriveConnectedEvent += OnDriveConnected;
			_driveHealthMonitorSubscription.DriveDisconnectedEvent += OnDriveDisconnected;

			LogicDrives.CollectionChanged += LogicDrives_CollectionChanged;

			_cloudDriveViewModel.Activate();

			ReloadLogicDrives();
		}
        
		public void Deactivate()
		{
			_cloudDriveViewModel.Deactivate();

			LogicDrives.CollectionChanged -= LogicDrives_CollectionChanged;

			_driveHealthMonitorSubscription.DriveConnectedEvent -= OnDriveConnected;
			_driveHealthMonitorSubscription.DriveDisconnectedEvent -= OnDriveDisconnected;
		}

        private void ReloadLogicDrives()
        {
            // Clearing happens at once, while the refill arrives later on the UI thread. The cloud
            // entry is appended after all local drives, and only then does IsLoaded turn true.
            LogicDrives.Clear();

            GetLogicDrivesViewModels()
                .ContinueOnUi(vms =>
                {
                    LogicDrives.AddRange(vms);
                    LogicDrives.Add(_cloudDriveViewModel);
                    IsLoaded = true;
                });
        }

        public bool IsLoaded
        {
            get { return _isLoaded; }
            set { SetProperty(ref _isLoaded, value); }
        }
        
        public ICommand CancelCommand { get; }

		public RelayCommand.RelayCommand NextCommand { get; }

		private Task<List<LogicDriveViewModel>> GetLogicDrivesViewModels()
		{
			IList<DriveHealthInformation> healthDrives;

			// This call runs synchronously on the calling thread, before the drive info task
			// starts.
			var resultCode = _driveHealthMonitor.GetAllDrives(out healthDrives);

			Guard.Assert(resultCode == ResultCode.sOk, $"Error returned by driveHealthMonitor.GetAllDrives(...)", "resultCode == ResultCode.sOk");

			// The continuation flattens the per-drive lists into one list. For example, one drive
			// with volume C:\ and another with D:\ and E:\ yield three view models. It is skipped
			// if the drive info task faults or is cancelled.
			return GetLogicDrivesInfo()
				.ContinueWith(logicDrivesInfo => healthDrives
					.SelectMany(drive => GetLogicDriveViewModels(drive, logicDrivesInfo.Result)).ToList(),
					TaskContinuationOptions.NotOnFaulted | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously);
		}

		private List<LogicDriveViewModel> GetLogicDriveViewModels(DriveHealthInformation drive, List<IDriveInfo> logicDrivesInfo)
		{
			var result =  new List<LogicDriveViewModel>();

			foreach (var volume in drive.CommonInformation.Volumes)
			{
				// A volume with no mount points, or with no root mount point, or whose mount point
				// has no matching ready drive, is logged and contributes nothing.
				if (volume.MountPoints.Any() == false)
				{
					_tracer.TraceWarning($"{GetHardDriveAndVolumeCaption(drive, volume)} hasn't mountpoints, skipped");

					continue;
				}

				_tracer.TraceInformation($"{GetHardDriveAndVolumeCaption(drive, volume)} mountpoints: {string.Join(", ", volume.MountPoints)}");

				// Each candidate is tested after appending a separator, so "D:" is checked as
				// "D:\", which has no parent and counts as a root. "D:\Mount\Vol" has a parent and
				// is skipped. The unnormalized string is what gets matched and stored.
				var mountPoint = volume.MountPoints
					.Where(mp => string.IsNullOrEmpty(mp) == false)
					.FirstOrDefault(mp => IsRoot(NormalizePath(mp)));

				if (mountPoint == null)
				{
					_tracer.TraceWarning($"{GetHardDriveAndVolumeCaption(drive, volume)} has no letter mount points, skipped");

					continue;
				}

				// This compares the drive's Name (for example "D:\") with the mount point using
				// DirectoryNameComparer.
				var driveInfo = logicDrivesInfo.FirstOrDefault(driveInfo => DirectoryNameComparer.Instance.Equals(driveInfo.Name, mountPoint));

				if (driveInfo == null)
				{
					_tracer.TraceError($"{GetHardDriveAndVolumeCaption(drive, volume)} There is no drives is system with letter {mountPoint}, skipped");

					continue;
				}

				_tracer.TraceInformation($"{GetHardDriveAndVolumeCaption(drive, volume)}. Add logicalDrive as mountpoint '{mountPoint}'");

				result.Add(new LogicDriveViewModel(driveInfo, mountPoint, drive));
			}

			return result;
		}

		private string NormalizePath(string path)
		{
			// Callers pass only non-empty strings, because Last would throw on an empty one.
			return (path.Last() == Path.DirectorySeparatorChar ? path : path + Path.DirectorySeparatorChar);
		}

		private string GetHardDriveAndVolumeCaption(DriveHealthInformation drive, Volume volume)
		{
			return $"HardDrive ({drive.CommonInformation.DeviceModel} {drive.CommonInformation.SerialNumber} {drive.Id}) volume '{volume.Label}'";
		}

		private Task<List<IDriveInfo>> GetLogicDrivesInfo()
		{
			// This runs off the UI thread. Only drives that report IsReady and are Removable or
			// Fixed are kept, so network and optical drives never become targets.
			return Task.Factory.StartNew(() =>
			{
				var availableDrives = _drivesInfoProvider.GetDrives()
					.Where(item => item.IsReady &&
								   item.DriveType.In(DriveType.Removable, DriveType.Fixed))
					.ToList();

				_tracer.TraceInformation($"Drives from IDrivesInfoProvider: {string.Join(", ", availableDrives.Select(d => $"{d.Name} ({d.DriveType})"))}");

				return availableDrives;
			});
		}

		private bool IsRoot(String path)
		{
			// A volume root such as "C:\" has a null Parent, while any directory below a root does
			// not.
			var info = new DirectoryInfo(path);
		    
            return info.Parent == null;
		}

		private void OnDriveDisconnected(string driveId)
		{
			// Monitor events may arrive off the UI thread, so the list is changed only inside
			// InUiAsync. Only local drives whose PhysicalDriveId matches are removed, and the
			// cloud entry is never removed.
			InUiAsync(() =>
			{
				var count = LogicDrives.RemoveAll(bd => bd.Match(ld => ld.PhysicalDriveId == driveId, _ => false));

				_tracer.TraceInformation($"HardDrive {driveId} is disconnected, {count} logicalDrives removed");
			});
		}

		private void OnDriveConnected(DriveHealthInformation drive)
		{
			InUiAsync(() =>
			{
				_tracer.TraceInformation($"HardDrive {drive.CommonInformation.SerialNumber} is connected, adding logicalDrives...");

				// Drive info is fetched again, but view models are built only for the newly
				// connected drive. They are appended after the cloud entry.
				GetLogicDrivesInfo()
					.ContinueOnUi(drivesInfo =>
					{
						var list = GetLogicDriveViewModels(drive, drivesInfo);

						LogicDrives.AddRange(list);
					});
			});
		}

		private bool CanExecuteNextCommand()
		{
			// Any local drive allows Next. The cloud target allows it only when its state is
			// HasAccount.
			return SelectedLogicDrive != null && SelectedLogicDrive.Match(
				_ => true, 
				csd => csd.OnlineState == OnlineStorageState.HasAccount);
		}

		/// <summary>
		/// The view source objects themselves never change. Raising notifications for them and for
		/// HasBadDrives makes bindings re-read the filtered views after any add, remove or clear.
		/// </summary>
		private void LogicDrives_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			RaisePropertyChanged(nameof(NormalLogicDrivesViewSource));
			RaisePropertyChanged(nameof(BadLogicDrivesViewSource));
			RaisePropertyChanged(nameof(HasBadDrives));
		}
	}
}
