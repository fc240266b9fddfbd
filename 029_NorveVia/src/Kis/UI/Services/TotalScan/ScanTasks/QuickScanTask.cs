/*
 * Wraps the live quick-scan profile as a total-scan task. Profile state messages for this task's
 * name go through the base handler and are then mapped to a ScanTaskState, whose setter raises
 * TaskStateChanged only on an actual change. Start and Stop pass the total-scan GUI as initiator
 * to the base. They also record whether the stop came from the total scan, which decides how the
 * Stopping state is shown. Availability follows the Scan feature's tile visibility provider, whose
 * changes are forwarded as TaskAvailabilityChanged.
 */
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks
{
	public sealed class QuickScanTask : LiveScanTask, ITotalScanTask
	{
		/// <summary>
		/// Starts at the enum default and changes only through the State setter.
		/// </summary>
		private ScanTaskState _taskState;
		/// <summary>
		/// Set by Stop and cleared by Start. Only CalculateCurrentState reads it, for the Stopping
		/// case.
		/// </summary>
		private bool _isStopInitiatedFromTotalScan = false;

		private readonly ITileVisibilityProvider _tileVisibilityProvider;

		public event Action<TotalScanTaskType, ScanTaskState> TaskStateChanged;
		public event Action<TotalScanTaskType, bool> TaskAvailabilityChanged;

		public QuickScanTask(
			ITaskManager taskManager,
			IQueuedOdsTaskCheckerService queuedOdsTaskChecker,
			OptionalService<IThreatsInfoProvider> threatsInfoProvider,
			IActiveDisinfectionWatcher activeDisinfectionWatcher,
			ProductEvents productEvents,
			IdleStateProvider idleStateProvider,
			IProductFeaturesProvider productFeaturesProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory)
			: base(
				  ScanTaskType.QScan,
				  ProfileName.QScan,
				  ProfileNameConverter.NativeNameToString(ProfileName.QScan),
				  taskManager,
				  queuedOdsTaskChecker,
				  threatsInfoProvider,
				  activeDisinfectionWatcher,
				  productEvents,
				  idleStateProvider)
		{
			// The discards serve only the null checks. The arguments are then used directly.
			_ = Guard.EnsureArgumentIsNotNull(productFeaturesProvider);
			_ = Guard.EnsureArgumentIsNotNull(tileVisibilityProviderFactory);

			var feature = productFeaturesProvider.GetFeatureById(FeatureId.Scan);
			_tileVisibilityProvider = tileVisibilityProviderFactory.Create(feature, FeatureCardTileType.Scan);
			// Visibility changes are forwarded, so listeners learn about availability without
			// polling IsAvailable.
			_tileVisibilityProvider.VisibilityChanged += OnTaskAvailabilityChanged;
		}

		#region ITotalScanTask

		public TotalScanTaskType TaskType => TotalScanTaskType.QuickScan;

		public bool IsAvailable => _tileVisibilityProvider.IsVisible();

		public ScanTaskState State
		{
			get => _taskState;
			private set
			{
				// Equal values return early, so repeated messages that map to the same state raise
				// no event.
				if (_taskState == value)
				{
					return;
				}

				_taskState = value;
				TaskStateChanged(TaskType, _taskState);
			}
		}

		public void Start()
		{
			// Cleared before starting, so a later Stopping caused elsewhere maps to Disabled.
			_isStopInitiatedFromTotalScan = false;
			Start(RequestInitiatorType.TotalScanGui);
		}

		public void Stop()
		{
			// Set before the base stop, so Stopping messages that follow it map to Undefined.
			_isStopInitiatedFromTotalScan = true;
			Stop(RequestInitiatorType.TotalScanGui);
		}

		public void ResetState()
		{
			// Goes through the setter, so the event fires unless State is already Undefined.
			State = ScanTaskState.Undefined;
		}

		#endregion ITotalScanTask

		#region ScanTask

		protected override void OnProfileStateChanged(object sender, PragueMessageArgs<ProfileBase> args)
		{
			// Messages for other profiles are ignored entirely.
			if (args.Message.name == Name)
			{
				_tracer.TraceInformation($"{nameof(OnProfileStateChanged)} received for {Name}");
				// The base handling of the message runs first, and then the mapped state is
				// computed from ProfileState.
				base.OnProfileStateChanged(sender, args);
				State = CalculateCurrentState();
			}
		}

		#endregion ScanTask

		#region Implementation

		/// <summary>
		/// Example trace: Paused gives InProgress. Stopping after this class's Stop gives
		/// Undefined, and the following Stopped gives Disabled.
		/// </summary>
		private ScanTaskState CalculateCurrentState()
		{
			// Pausing, paused and waiting states count as InProgress, and the self-check-failed
			// finish still counts as Done. A stop begun outside the total scan shows as Disabled at
			// once. A stop from the total scan maps to Undefined until the profile reaches Stopped.
			return ProfileState switch
			{
				ProfileState.Running or
				ProfileState.DeferredStartRequestedByApp or
				ProfileState.Pausing or
				ProfileState.Paused or
				ProfileState.WaitForSyncReturn or
				ProfileState.WaitForGslicLoad or
				ProfileState.WaitForGswhiteCmp
					=> ScanTaskState.InProgress,
					
				ProfileState.Completed or
				ProfileState.CompletedSelfCheckFailed
					=> ScanTaskState.Done,

				ProfileState.Stopping when !_isStopInitiatedFromTotalScan
					=> ScanTaskState.Disabled,

				ProfileState.Stopped
					=> ScanTaskState.Disabled,

				_ => ScanTaskState.Undefined,
			};
		}

		private void OnTaskAvailabilityChanged(object sender, EventArgs __)
		{
			// Reads IsAvailable at the moment of the event. The sender and arguments are ignored.
			TaskAvailabilityChanged(TaskType, IsAvailable);
		}

		#endregion Implementation
	}
}
