/*
 * Maps the database updater service's state to a total-scan task state. Start subscribes to the
 * service's task and bases events and schedules a first state calculation after a configured
 * delay. Each later event recalculates at once. Stop and ResetState detach the handlers, and Stop
 * also cancels the delayed first calculation through a token source created on each Start. A
 * user-stopped update, and then a running update or rollback, take precedence over the detailed
 * bases state.
 */
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.Updater;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks
{
	public sealed partial class DatabaseUpdaterTask : TotalScanTaskBase
	{
		/// <summary>
		/// Created anew on each Start and cancelled, disposed and cleared by Stop. It is null
		/// before the first Start and after a Stop.
		/// </summary>
		private CancellationTokenSource _checkDatabasesCancellationTokenSource;

		private readonly UpdateInfoProviderService _updateInfoProviderService;
		private readonly ITimesProvider _timesProvider;

		public DatabaseUpdaterTask(
			UpdateInfoProviderService updateInfoProviderService,
			ITimesProvider timesProvider,
			IProductFeaturesProvider productFeaturesProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory)
			: base(
				  TotalScanTaskType.Database,
				  FeatureId.DatabasesUpdate,
				  FeatureCardTileType.Databases,
				  productFeaturesProvider,
				  tileVisibilityProviderFactory)
		{
			_updateInfoProviderService = Guard.EnsureArgumentIsNotNull(updateInfoProviderService);
			_timesProvider = Guard.EnsureArgumentIsNotNull(timesProvider);
		}

		#region TotalScanTaskBase

		public override void Start()
		{
			base.Start();
			Subscribe();
			_checkDatabasesCancellationTokenSource = new CancellationTokenSource();
			// Copied into a local before scheduling, so the delayed callback checks this Start's
			// token even after the field is cleared or replaced.
			var cancellationToken = _checkDatabasesCancellationTokenSource.Token;
			// The token is not passed to Task.Delay, so the continuation runs after the delay
			// whether or not it was cancelled. UpdateTaskState then checks the token and returns
			// early.
			Task.Delay(_timesProvider.GetTimeSpan(TimeId.DelayBeforeInitialUpdate)).ContinueWith(_ => UpdateTaskState(cancellationToken));
		}

		public override void Stop()
		{
			// Handlers are removed before the base stop, so events raised while stopping no longer
			// recalculate State.
			Unsubscribe();
			base.Stop();

			// Null when Stop runs without a prior Start or twice in a row, in which case there is
			// nothing to cancel.
			if (_checkDatabasesCancellationTokenSource != null)
			{
				_checkDatabasesCancellationTokenSource.Cancel();
				_checkDatabasesCancellationTokenSource.Dispose();
				_checkDatabasesCancellationTokenSource = null;
			}
		}

		public override void ResetState()
		{
			// Detaches the handlers before the base reset so that no service event re-sets State
			// during it.
			Unsubscribe();
			base.ResetState();
		}

		#endregion TotalScanTaskBase

		/// <summary>
		/// These three members read straight from the service on every access. Nothing is cached
		/// here.
		/// </summary>
		public MspInstallStatus PatchInstallStatus => _updateInfoProviderService.GetPatchInstallStatus();

		public UpdaterStatusState DetailedStatusState => _updateInfoProviderService.State;

		public bool IsUpdateOrRollbackIsRunning => _updateInfoProviderService.IsUpdateOrRollbackIsRunning;

		private void OnBasesStateChanged(object sender, EventArgs e)
		{
			UpdateTaskState();
		}

		private void OnTaskChanged(object sender, EventArgs e)
		{
			UpdateTaskState();
		}

		private void UpdateTaskState(CancellationToken cancellationToken = default)
		{
			// The event handlers pass the default token and so skip this check. Only the delayed
			// first call from Start carries a real token.
			if (cancellationToken != default && cancellationToken.IsCancellationRequested)
			{
				_tracer.TraceInformation("Update task state canceled");
				return;
			}

			// Order matters: a user stop wins over a running update or rollback, and both win over
			// the bases state. For example, a stopped update reports Warnings even when the bases
			// are old.
			if (_updateInfoProviderService.IsUpdateStoppedByUser)
			{
				_tracer.TraceInformation("Stopped by user");
				State = ScanTaskState.Warnings;
			}
			else if (_updateInfoProviderService.IsUpdateOrRollbackIsRunning)
			{
				_tracer.TraceInformation("Action command is executing");
				State = ScanTaskState.Running;
			}
			else
			{
				var detailedStatus = _updateInfoProviderService.State;
				_tracer.TraceInformation($"Internal scan state = {detailedStatus}");

				// Any state not listed falls to Warnings. ActualBases yields Problems only when
				// NeedActionsForPatch is true, otherwise Finished. Old bases still inside the
				// grace period also count as Finished.
				State = detailedStatus switch
				{
					UpdaterStatusState.ActualBases => NeedActionsForPatch ? ScanTaskState.Problems : ScanTaskState.Finished,
					UpdaterStatusState.OldBasesInGracePeriod => ScanTaskState.Finished,
					UpdaterStatusState.OldBases => ScanTaskState.Problems,
					UpdaterStatusState.CorruptedBases => ScanTaskState.Warnings,
					UpdaterStatusState.VeryOldBases => ScanTaskState.Warnings,
					UpdaterStatusState.UpdatedAndRebootNeeded => ScanTaskState.Problems,
					UpdaterStatusState.UpdatedAndProductRestartNeeded => ScanTaskState.Problems,
					UpdaterStatusState.SomeBasesNeedUpdate => ScanTaskState.Problems,
					UpdaterStatusState.UpdateIsRunning => ScanTaskState.Running,
					UpdaterStatusState.UpdateApplication => ScanTaskState.Problems,
					UpdaterStatusState.RollbackIsRunning => ScanTaskState.Running,
					UpdaterStatusState.InstallingMsp => ScanTaskState.Running,
					_ => ScanTaskState.Warnings,
				};
			}
		}

		private void Subscribe()
		{
			_updateInfoProviderService.TaskStateChanged += OnTaskChanged;
			_updateInfoProviderService.BasesStateChanged += OnBasesStateChanged;
		}

		private void Unsubscribe()
		{
			_updateInfoProviderService.TaskStateChanged -= OnTaskChanged;
			_updateInfoProviderService.BasesStateChanged -= OnBasesStateChanged;
		}
	}
}
