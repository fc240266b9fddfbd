/*
 * Tracks third-party application updates as a total-scan task. It reads the update list from the
 * lazily created update service and sets State to Problems while any update that is not disabled
 * remains. Otherwise it calls HandleFixedProblems and reports Finished. Subscribing attaches
 * handlers to the service's added, removed and status-changed events, so each change reruns
 * CalculateState. Unsubscribing removes the same three handlers.
 */
using NorveVia.Kis.UI.PatchManagement.UpdateScan.ViewModel;
using NorveVia.Kis.UI.Services.PatchManagement;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Regions;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using System;
using System.Linq;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks
{
	public sealed class AppUpdaterTask : ScanApplicationsTaskBase
	{
		/// <summary>
		/// Lazy, so the update service is first created when a subscribe, unsubscribe or state
		/// calculation reads Value, not when this task is constructed.
		/// </summary>
		private readonly Lazy<ThirdPartyUpdateService> _updateServiceProvider;

		public AppUpdaterTask(
			ITimesProvider timesProvider,
			PatchManagementScanViewModel scanService,
			Lazy<ThirdPartyUpdateService> updateServiceProvider,
			FeaturePromoModeSelector promoModeSelector,
			IProductFeaturesProvider productFeaturesProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory)
			: base(
				  scanService,
				  TotalScanTaskType.AppUpdater,
				  FeatureId.ApplicationsUpdater,
				  FeatureCardTileType.ApplicationsUpdater,
				  productFeaturesProvider,
				  tileVisibilityProviderFactory,
				  timesProvider,
				  promoModeSelector)
		{
			_updateServiceProvider = Guard.EnsureArgumentIsNotNull(updateServiceProvider);
		}

		#region ITotalScanUpdatable

		/// <summary>
		/// Pair this with UnsubscribeFromItemsStatusChanged. Calling it twice attaches each handler
		/// twice, so every event would recompute State twice.
		/// </summary>
		public override void SubscribeToItemsStatusChanged()
		{
			_updateServiceProvider.Value.UpdateAdded += OnUpdateCollectionChanged;
			_updateServiceProvider.Value.UpdateRemoved += OnUpdateCollectionChanged;
			_updateServiceProvider.Value.UpdateStatusChanged += OnUpdateStatusChanged;
		}

		public override void UnsubscribeFromItemsStatusChanged()
		{
			_updateServiceProvider.Value.UpdateAdded -= OnUpdateCollectionChanged;
			_updateServiceProvider.Value.UpdateRemoved -= OnUpdateCollectionChanged;
			_updateServiceProvider.Value.UpdateStatusChanged -= OnUpdateStatusChanged;
		}

		/// <summary>
		/// Example: with three update infos, one of them disabled, count is 2 and the result is
		/// Problems. With an empty list, or with only disabled entries, count is 0 and the result
		/// is Finished.
		/// </summary>
		public override ScanTaskState CalculateState()
		{
			var infos = _updateServiceProvider.Value.GetThirdPartyUpdateInfos();

			var count = (uint)infos.Count(u => u.StatusInfo.Status != ExtendedUpdateStatus.UUS_DISABLED); // Игнорируем программы, которые настроили как отключённые

			var hasProblems = count > 0;

			if (hasProblems)
			{
				return ScanTaskState.Problems;
			}
			else
			{
				// Runs only on the no-problems path, before Finished is returned, so every
				// recalculation that finds zero pending updates calls it again.
				HandleFixedProblems();
				return ScanTaskState.Finished;
			}
		}

		/// <summary>
		/// Shared by the added and removed events, whose arguments are ignored. The full list is
		/// re-read and counted again rather than adjusted by one.
		/// </summary>
		private void OnUpdateCollectionChanged(object sender, EventArgs e)
		{
			State = CalculateState();
		}

		private void OnUpdateStatusChanged(object sender, DataEventArgs<ThirdPartyUpdateInfo> e)
		{
			// Recalculates on every status change, since disabling an update removes it from the
			// count and enabling it again adds it back.
			State = CalculateState();
		}

		#endregion ITotalScanUpdatable
	}
}
