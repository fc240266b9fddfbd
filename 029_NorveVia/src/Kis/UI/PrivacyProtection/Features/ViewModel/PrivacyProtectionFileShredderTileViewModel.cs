/*
 * File shredder tile: the primary button opens the shredder dialog, and there is no on/off state
 * of its own. While active, the tile calls the base first, then subscribes to feature state
 * changes and syncs at once. Each change re-raises the primary-button enabled flag and the footer
 * tag, which both come from IsBlocked.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
    [UiEventStatistics(Send = Send.AllCommands)]
    public sealed class PrivacyProtectionFileShredderTileViewModel : PrivacyProtectionTileViewModelBase, IActivationAware
    {
        public const FeatureId TileFeatureId = FeatureId.FileShredder;
        public const FeatureCardTileType TileType = FeatureCardTileType.FileShredder; // the privacy page's file shredder tile: PurchaseScenarioTypes maps FileShredder to that page

        public PrivacyProtectionFileShredderTileViewModel(
            [NotNull] ViewNavigator viewLauncher,
            [NotNull] ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            [NotNull] FeaturePromoModeSelector promoModeSelector,
            [NotNull] IProductFeaturesProvider productFeaturesProvider,
            [NotNull] IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            [NotNull] PurchaseScenarioHolder purchaseScenarioHolder,
            [NotNull] ProductUrlProvider urlProvider)
            : base(
            PrivacyProtectionSectionKind.DataSecurity,
            TileFeatureId,
            TileType,
            tileVisibilityProviderFactory,
            promoModeSelector,
            productFeaturesProvider,
            featureAvailableTiersProvider,
            viewLauncher, 
            purchaseScenarioHolder,
            urlProvider)
        {
        }
        
        /// <summary>
        /// Depends only on IsBlocked, so it changes only when feature state changes reach
        /// OnFeatureStateChanged.
        /// </summary>
        public override bool IsPrimaryButtonEnabled => !IsBlocked;

        /// <summary>
        /// Example: a content tag "T" becomes "T_Blocked" while the feature is blocked.
        /// </summary>
        public override string TileFooterContentTag => IsPrimaryButtonEnabled ? TileContentTag : TileContentTag + "_Blocked";

        public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // Only the primary button command gets the promo flag.
            if (command.Command == PrimaryButtonCommand)
            {
                builder.AppendFlag("IsInPromoState", IsInPromoState);
            }
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.FileShredderLearnMoreLink();
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();
            Feature.StateChanged += OnFeatureStateChanged;
            // The direct call sets the bindings before any feature event has been raised.
            OnFeatureStateChanged(this, EventArgs.Empty);
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            // Removes the handler added in ActivateCore, so an inactive tile does not react to
            // feature changes.
            Feature.StateChanged -= OnFeatureStateChanged;
        }

        protected override void PrimaryButtonAction()
        {
            // Opens the dialog with the empty purchase scenario.
            ViewNavigator.ShowFileShredderDialog(EmptyPurchaseScenario.Instance);
        }

        private void OnFeatureStateChanged(object sender, EventArgs args)
        {
            Tracer.TraceInformation($"FileShredder feature state changed. primary button enabled: {IsPrimaryButtonEnabled}");

            RaisePropertyChanged(nameof(IsPrimaryButtonEnabled));
            RaisePropertyChanged(nameof(TileFooterContentTag));
        }
    }
}
