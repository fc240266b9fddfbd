/*
 * View model for the Windows troubleshooting status bar. It passes this feature's id, tile type
 * and name string to its feature-bound base, and offers one command that opens the troubleshooting
 * wizard with no purchase scenario.
 */
namespace NorveVia.Kis.UI.Protection.ViewModel
{
	using System.Windows.Input;
	using NorveVia.Kis.UI.Services;
	using NorveVia.Kis.UI.Services.Feature.Interfaces;
	using NorveVia.Kis.UI.Services.Tile;
	using NorveVia.Kis.UI.Services.ViewNavigation;
	using NorveVia.UI.Common.Services.Purchase.Scenarios;
	using NorveVia.UI.Core.Statistic;
	using NorveVia.UI.Framework.Mvvm;
	using Platform.UI.Shell.Services;
	using Platform.UI.Shell.Services.ProductFeatures;
	using NorveVia.UI.Framework.Guards;

	[UiEventStatistics]
	public sealed class WindowsTroubleshottingStatusBarViewModel : FeatureBoundStatusBarViewModel
	{
		/// <summary>
		/// Public constants that the constructor hands to the base class, so the feature and tile
		/// identity live in one place.
		/// </summary>
		public const FeatureId TileFeatureId = FeatureId.WindowsTroubleshooting;
		public const FeatureCardTileType TileType = FeatureCardTileType.WindowsTroubleshooting;

		public WindowsTroubleshottingStatusBarViewModel(
			IViewNavigator viewNavigator,
			ProductUrlProvider productUrlProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory,
			FeaturePromoModeSelector promoModeSelector,
			NorveVia.Kis.UI.Services.IProductFeaturesProvider featuresProvider,
			IFeatureAvailableTiersProvider featureAvailableTiersProvider)
			: base(
				TileFeatureId,
				TileType,
				tileVisibilityProviderFactory,
				promoModeSelector,
				featuresProvider,
				"WindowsTroubleshotting",
				featureAvailableTiersProvider)
		{
			// The navigator is only used inside the command's lambda, so without this check a null
			// would surface only when the command runs.
			Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
			Guard.ArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));

			// The lambda captures the navigator and runs on each invocation.
			ShowWindowsTroubleshootingWizard = new DelegateCommand(
				() => viewNavigator.ShowWindowsTroubleshootingWizard(EmptyPurchaseScenario.Instance));
		}

		public ICommand ShowWindowsTroubleshootingWizard { get; }
	}
}
