/*
 * Specialises the shared focused-mode tile for do-not-disturb by passing the DoNotDisturb product
 * mode, together with its feature id and card type, to FocusedModeBaseViewModel. It supplies the
 * learn-more link and the pair of hooks that switch on and read back the EnableDndMode performance
 * setting. The hooks are only overridden here; when they are called is up to the base class.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Kis.UI.FocusedModeManualActivation.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.ComputerResoursesUsage
{
	using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

	[UiEventStatistics(Send = Send.Popup)]
	public sealed class DontDisturbPageViewModel : FocusedModeBaseViewModel
	{
		/// <summary>
		/// The constructor hands these same constants to the base, so the tile's feature and card
		/// type are declared in one place.
		/// </summary>
		public const FeatureId TileFeatureId = FeatureId.DnDMode;

		public const FeatureCardTileType TileType = FeatureCardTileType.DontDisturb;

		// Written as GameModePageViewModel's (no file held one): the do-not-disturb mode, feature and card.
		public DontDisturbPageViewModel(ITurnOnFocusedModeService turnOnFocusedModeService, ProductModeForceActivationChangedEventSubscription productModeForceActivationChangedEventSubscription, ViewNavigator viewNavigator, IPlatformSettingsManager settingsManager, ITileVisibilityProviderFactory tileVisibilityProviderFactory, FeaturePromoModeSelector promoModeSelector, IProductFeaturesProvider featuresProvider, IFeatureAvailableTiersProvider featureAvailableTiersProvider, PurchaseScenarioHolder purchaseScenarioHolder, ProductUrlProvider urlProvider)
			: base(ForcedProductMode.DoNotDisturb, turnOnFocusedModeService, productModeForceActivationChangedEventSubscription, viewNavigator, settingsManager, tileVisibilityProviderFactory, promoModeSelector, featuresProvider, TileFeatureId, TileType, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
		{
		}

		protected override string GetKbArticleId()
		{
			return base.UrlProvider.DontDisturbLearnMoreLink();
		}

		/// <summary>
		/// Only ever switches the flag on; the write is expressed as a delegate over a Settings
		/// object and passed to SettingsExtensions.Apply together with SettingsController.
		/// </summary>
		protected override void ApplySetting()
		{
			SettingsExtensions.Apply(SettingsController, delegate(Settings s)
			{
				s.Performance.EnableDndMode.Value = true;
			});
		}

		/// <summary>
		/// Reads the same EnableDndMode flag that ApplySetting writes, so a true result means
		/// do-not-disturb is enabled in the performance settings.
		/// </summary>
		protected override bool IsSettingApplied()
		{
			return Settings.Performance.EnableDndMode.Value;
		}
	}
}
