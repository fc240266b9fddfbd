/*
 * Specialises the shared focused-mode tile for gaming by passing the Gaming product mode, the
 * GamingMode feature and the GameMode card type to FocusedModeBaseViewModel. It supplies the
 * gaming info link and the hooks that set and read back the EnableGamingMode performance setting.
 * Apart from these values and an extra null guard on the URL provider, it has the same shape as
 * the do-not-disturb view model.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.FocusedModeManualActivation.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.ComputerResoursesUsage
{
	using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

	[UiEventStatistics(Send = Send.Popup)]
	public sealed class GameModePageViewModel : FocusedModeBaseViewModel
	{
		/// <summary>
		/// These constants match the literals passed to the base constructor; changing one without
		/// the other would leave the constants out of step with what the base receives.
		/// </summary>
		public const FeatureId TileFeatureId = FeatureId.GamingMode;

		public const FeatureCardTileType TileType = FeatureCardTileType.GameMode;

		public GameModePageViewModel(ITurnOnFocusedModeService turnOnFocusedModeService, ProductModeForceActivationChangedEventSubscription productModeForceActivationChangedEventSubscription, ViewNavigator viewNavigator, IPlatformSettingsManager settingsManager, ITileVisibilityProviderFactory tileVisibilityProviderFactory, FeaturePromoModeSelector promoModeSelector, IProductFeaturesProvider featuresProvider, IFeatureAvailableTiersProvider featureAvailableTiersProvider, PurchaseScenarioHolder purchaseScenarioHolder, ProductUrlProvider urlProvider)
			: base(ForcedProductMode.Gaming, turnOnFocusedModeService, productModeForceActivationChangedEventSubscription, viewNavigator, settingsManager, tileVisibilityProviderFactory, promoModeSelector, featuresProvider, FeatureId.GamingMode, FeatureCardTileType.GameMode, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
		{
			// The base constructor runs first, so this check happens only after urlProvider has
			// already been handed to the base.
			Guard.ArgumentIsNotNull(urlProvider, null, "urlProvider");
		}

		protected override string GetKbArticleId()
		{
			return base.UrlProvider.GamingModeInfoLink();
		}

		/// <summary>
		/// Only ever sets EnableGamingMode to true; nothing in this class turns it back off.
		/// </summary>
		protected override void ApplySetting()
		{
			SettingsExtensions.Apply(SettingsController, delegate(Settings s)
			{
				s.Performance.EnableGamingMode.Value = true;
			});
		}

		/// <summary>
		/// Reads back the flag ApplySetting writes, so a true result means gaming mode is enabled
		/// in the performance settings.
		/// </summary>
		protected override bool IsSettingApplied()
		{
			return Settings.Performance.EnableGamingMode.Value;
		}
	}
}
