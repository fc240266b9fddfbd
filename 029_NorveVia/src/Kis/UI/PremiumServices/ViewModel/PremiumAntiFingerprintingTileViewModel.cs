/*
 * Presents the anti-fingerprinting feature as a premium tile by wrapping an
 * AntiFingerprintingTileViewModel obtained from a factory delegate. The base class receives the
 * feature id, tile type and a fixed string key, along with the visibility, promo, feature, tier,
 * purchase and URL services. Activation and deactivation of this tile are forwarded to the wrapped
 * view model after the base handles them.
 */
using System;
using NorveVia.Kis.UI.AntiFingerprinting.ViewModel;
using NorveVia.Kis.UI.License.ViewModel;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Shell.View.Test.VM;
using NorveVia.Kis.UI.Common;
using TileViewModelBase = NorveVia.Kis.UI.Shell.View.Test.VM.TileViewModelBase;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.Tile.EnumExtensions;
using NorveVia.Kis.UI.Shell.View.Test.Tile.ViewModels;
using NorveVia.Kis.UI.Shell.Visuals.ViewModel;
using NorveVia.Kis.UI.Common.Exceptions;
using NorveVia.Kis.UI.Common.License;
using NorveVia.Kis.UI.Common.Presentation;
using NorveVia.Kis.UI.Common.SafeMoney.Presentation;
using NorveVia.Kis.UI.PremiumServices.Services.Purchase.SafeMoney;
using NorveVia.Kis.UI.PremiumServices.ViewModel.Purchase;
using NorveVia.Kis.UI.PremiumServices.ViewModel.Purchase.Providers;
using NorveVia.Kis.UI.Purchase.Common;
using NorveVia.Kis.UI.Purchase.Services;
using NorveVia.Kis.UI.Purchase.ViewModels.Commands;
using NorveVia.Kis.UI.Purchase.ViewModels.Extensions;
using NorveVia.Kis.UI.Shell.View.Services;
using NorveVia.Kis.UI.Shell.View.DataContext;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Eka.Extensions;

#nullable disable

using DataTemplateConfig = NorveVia.Kis.UI.Shell.View.DataContext.DataTemplateConfig;
using NorveVia.Platform.UI.Shell.Services.StatusBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ComponentStatus;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using IScheduler = NorveVia.Platform.UI.Shell.Services.Shedulers.IScheduler;


namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
	public sealed class PremiumAntiFingerprintingTileViewModel : PremiumViewModelBase
    {
		public PremiumAntiFingerprintingTileViewModel(
			Func<AntiFingerprintingTileViewModel> getAntiFingerprintingTileViewModel, 
			ITileVisibilityProviderFactory tileVisibilityProviderFactory,
			FeaturePromoModeSelector promoModeSelector,
			IProductFeaturesProvider productFeaturesProvider,
			IFeatureAvailableTiersProvider featureAvailableTiersProvider,
			PurchaseScenarioHolder purchaseScenarioHolder,
			ProductUrlProvider urlProvider)
			: base(
				  FeatureId.AntiFingerprinting,
				  FeatureCardTileType.AntiFingerprinting,
				  "AntiFingerprinting",
				  tileVisibilityProviderFactory,
				  promoModeSelector,
				  productFeaturesProvider,
				  featureAvailableTiersProvider,
				  purchaseScenarioHolder,
				  urlProvider)
		{
			// The factory delegate is called once, here, so the same wrapped instance is kept for
			// the tile's whole lifetime; if it returns null, Underlying stays null.
			Underlying = getAntiFingerprintingTileViewModel();
		}

		public AntiFingerprintingTileViewModel Underlying { get; }

		/// <summary>
		/// Empty override: premium feature updates are accepted but change nothing on this tile.
		/// </summary>
		public override void UpdatePremiumFeatures(PremiumFeatures premiumFeatures)
		{
		}

		#region Overrides of ActivationAwareBase

		protected override void ActivateCore()
		{
			// The base runs first, so this tile is activated before the wrapped view model.
			base.ActivateCore();
			// The as-cast gives null when Underlying is null or does not implement
			// IActivationAware, and the null-conditional call then skips activation.
			var activationAware = this.Underlying as IActivationAware;
			activationAware?.Activate();
		}

		protected override void DeactivateCore()
		{
			// Same order as activation: the base deactivates first, then the wrapped model does,
			// if it implements IActivationAware.
			base.DeactivateCore();
			var activationAware = this.Underlying as IActivationAware;
			activationAware?.Deactivate();
		}

		#endregion
	}
}
