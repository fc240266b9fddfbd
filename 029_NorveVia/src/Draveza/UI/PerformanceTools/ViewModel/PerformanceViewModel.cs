/*
 * Performance page view model that fills four tile groups whenever the page is activated and
 * releases them when it is deactivated. On activation it first re-reads whether the drive-health
 * and backup features are visible, then asks the tile factory to create and activate every tile
 * type listed in PerformanceTilesMapper for each group. Each tile's promo state feeds the shared
 * promo banner. The license warning and the promo banner are created once, in the constructor, and
 * live as long as the view model.
 */
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Migration.ViewModel.Factories;
using NorveVia.Kis.UI.PerformanceTools.Services;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Factories;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel;
using Prism.Regions;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Statistic;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel
{
	[UiEventStatistics]
	public sealed class PerformanceViewModel : NavigationAwareObject, IActivationAware
	{
		/// <summary>
		/// Factory that creates, activates and deactivates the tiles held in the four collections
		/// below.
		/// </summary>
		private readonly TileViewModelFactoryBase<ITileViewModel> _tileViewModelFactory;
		private readonly IProductFeaturesProvider _featuresProvider;
		private readonly ITileVisibilityProviderFactory _tileVisibilityProviderFactory;

		#region TilesMenu
		/// <summary>
		/// The four tile groups are filled by the factory during Activate and handed back to it
		/// during Deactivate.
		/// </summary>
		public BulkObservableCollection<ITileViewModel> SpeedUpTiles { get; } = new();

		public ObservableCollection<ITileViewModel> FreeSpaceTiles { get; } = new();

		public ObservableCollection<ITileViewModel> DataProtectionTiles { get; } = new();

		public BulkObservableCollection<ITileViewModel> ComputerPowerUsageTiles { get; } = new();
		#endregion

		public PerformanceViewModel(
			TileViewModelFactoryBase<ITileViewModel> tileViewModelFactory,
			LicenseWarningViewModelFactory licenseWarningViewModelFactory,
			ExtendProtectionPromoViewModelFactory extendProtectionPromoViewModelFactory,
			IProductFeaturesProvider featuresProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory)
		{
			_tileViewModelFactory = Guard.EnsureArgumentIsNotNull(tileViewModelFactory, null, nameof(tileViewModelFactory));
			_featuresProvider = Guard.EnsureArgumentIsNotNull(featuresProvider, null, nameof(featuresProvider));
			_tileVisibilityProviderFactory = Guard.EnsureArgumentIsNotNull(tileVisibilityProviderFactory, null, nameof(tileVisibilityProviderFactory));
			Guard.ArgumentIsNotNull(licenseWarningViewModelFactory, null, nameof(licenseWarningViewModelFactory));
			Guard.ArgumentIsNotNull(extendProtectionPromoViewModelFactory, null, nameof(extendProtectionPromoViewModelFactory));

			// The license warning is scoped to the PerformanceTools feature, and the banner to the
			// internet speed booster promo item.
			LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.PerformanceTools);
			ExtendProtectionBanner = extendProtectionPromoViewModelFactory.CreateAggregatedItemPromoBanner(ExtendProtectionPromoType.InternetSpeedBoosterItem);
		}

		/// <summary>
		/// Recomputed on each activation by RefreshDataProtectionTilesVisibilityFlags; it has no
		/// setter outside this class.
		/// </summary>
		internal bool IsHdhmVisible
		{
			get;
			private set;
		}

		internal bool IsBackupVisible
		{
			get;
			private set;
		}

		public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

		public ExtendProtectionPromoAggregatedViewModel ExtendProtectionBanner { get; }

		#region IActivationAware

		/// <summary>
		/// The navigation overrides are empty; tile work runs through IActivationAware instead.
		/// </summary>
		protected override void OnNavigatedTo(NavigationContext navigationContext)
		{
		}

		protected override void OnNavigatedFrom(NavigationContext navigationContext)
		{
		}

		void IActivationAware.Activate()
		{
			// Runs before any tile is created, so the visibility flags match the current feature
			// state on every activation.
			RefreshDataProtectionTilesVisibilityFlags();

			// The cast gives the tuple array a single element type, so all four groups can share
			// one loop.
			foreach (var (tileTypes, targetTiles) in new[]
			{
				(PerformanceTilesMapper.SpeedUpTilesTypes, (ObservableCollection<ITileViewModel>)SpeedUpTiles),
				(PerformanceTilesMapper.FreeSpaceTilesTypes, FreeSpaceTiles),
				(PerformanceTilesMapper.DataProtectionTilesTypes, DataProtectionTiles),
				(PerformanceTilesMapper.ComputerPowerUsageTilesTypes, ComputerPowerUsageTiles)
			})
			{
				// The index i is passed along with the target collection, so the factory gets each
				// tile's position within its group's type list.
				for (var i = 0; i < tileTypes.Length; i++)
				{
					var tileType = tileTypes[i];

					_tileViewModelFactory.CreateAndActivateAsync(tileType, targetTiles, i, tile =>
					{
						// The &= means the banner flag stays true only while every reported tile
						// is in promo state; one non-promo tile turns it false.
						ExtendProtectionBanner.IsAllTilesInPromoMode &= tile.IsInPromoState;
					});
				}
			}
		}

		void IActivationAware.Deactivate()
		{
			// Each group is passed as a lambda that returns the collection, not as the collection
			// itself.
			_tileViewModelFactory.DeactivateAsync(() => SpeedUpTiles);
			_tileViewModelFactory.DeactivateAsync(() => FreeSpaceTiles);
			_tileViewModelFactory.DeactivateAsync(() => DataProtectionTiles);
			_tileViewModelFactory.DeactivateAsync(() => ComputerPowerUsageTiles);
		}

		/// <summary>
		/// Looks up both features and asks a visibility provider, built for each feature and tile
		/// type, whether its tile should show.
		/// </summary>
		void RefreshDataProtectionTilesVisibilityFlags()
		{
			var hdhmFeature = _featuresProvider.GetFeatureById(FeatureId.HardDriveHealthMonitor);
			var backupFeature = _featuresProvider.GetFeatureById(FeatureId.Backup);
			IsHdhmVisible = _tileVisibilityProviderFactory.Create(hdhmFeature, FeatureCardTileType.HardDriveHealthMonitor).IsVisible(true);
			IsBackupVisible = _tileVisibilityProviderFactory.Create(backupFeature, FeatureCardTileType.Backup).IsVisible(true);
		}

		#endregion
	}
}
