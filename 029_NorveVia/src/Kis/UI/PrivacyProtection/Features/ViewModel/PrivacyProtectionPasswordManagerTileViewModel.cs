/*
 * Password manager tile driven by the integration service status. Installed or NotInstalled
 * chooses the icon, subtitle and primary-button tags as well as the primary action. The secondary
 * button opens a how-to link in the default browser and is hidden in promo state. The footer
 * always uses the OtherProducts state, with a user group chosen from the display culture's region.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Help;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Shared.ProductDownloadLinks;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Localization;
using System.Windows.Input;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
    [UiEventStatistics]
    public sealed class PrivacyProtectionPasswordManagerTileViewModel : PrivacyProtectionTileViewModelBase, IActivationAware
    {
        public const FeatureId TileFeatureId = FeatureId.PasswordManager;
        public const FeatureCardTileType TileType = FeatureCardTileType.PasswordManager;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly ZalsalioIntegrationService _zalsalioIntegrationService;

        public PrivacyProtectionPasswordManagerTileViewModel(
            [NotNull] ViewNavigator viewNavigator,
            [NotNull] ZalsalioIntegrationService zalsalioIntegrationService,
            [NotNull] ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            [NotNull] FeaturePromoModeSelector promoModeSelector,
            [NotNull] IProductFeaturesProvider productFeaturesProvider,
            [NotNull] ProductUrlProvider productUrlProvider,
            [NotNull] IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            [NotNull] PurchaseScenarioHolder purchaseScenarioHolder,
            [NotNull] IProductDownloadLinksAvailability productDownloadLinksAvailability)
            : base(
                PrivacyProtectionSectionKind.General,
                TileFeatureId,
                TileType,
                tileVisibilityProviderFactory, 
                promoModeSelector, 
                productFeaturesProvider,
                featureAvailableTiersProvider,
                viewNavigator,
                purchaseScenarioHolder,
                productUrlProvider)
        {
            _zalsalioIntegrationService = Guard.EnsureArgumentIsNotNull(zalsalioIntegrationService);
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(productDownloadLinksAvailability);
            // The region is read once, so the user group does not follow later changes to the
            // display culture.
            string region = LocalizationManager.DisplayCulture.Region;
            InstallOnOtherDevicesFooterUserGroup = productDownloadLinksAvailability.GetUserGroup(region);
            // Set once at construction; a later change of promo state does not update it.
            IsSecondaryButtonVisible = !IsInPromoState;
            ShowPassKeySetupPageCommand = new DelegateCommand(() => viewNavigator.ShowPassKeySetupPage(EmptyPurchaseScenario.Instance));
        }

        /// <summary>
        /// Re-declared with new only to carry the attribute; it returns the base command unchanged.
        /// </summary>
        [UiEventEnumProperty("TileState")]
        public new ICommand PrimaryButtonCommand => base.PrimaryButtonCommand;

        public PrivacyProtectionPasswordManagerTileState TileState
        {
            get
            {
                ZalsalioIntegrationStatus status = _zalsalioIntegrationService.Status;

                // Any status other than Installed maps to NotInstalled.
                switch (status)
                {
                    case ZalsalioIntegrationStatus.Installed:
                        return PrivacyProtectionPasswordManagerTileState.Installed;
                    default:
                        return PrivacyProtectionPasswordManagerTileState.NotInstalled;
                }
            }
        }
        
        public PrivacyProtectionPasswordManagerTileFooterState FooterState
        {
            get
            {
                // A constant, so the footer tag always ends in "_OtherProducts".
                return PrivacyProtectionPasswordManagerTileFooterState.OtherProducts;
            }
        }

        public UserGroup InstallOnOtherDevicesFooterUserGroup { get; }

        public ICommand ShowPassKeySetupPageCommand { get; }

        /// <summary>
        /// Read through to the service on each access rather than cached.
        /// </summary>
        public bool IsPasskeySetupAvailable => _zalsalioIntegrationService.IsPasskeySetupAvailable;

        /// <summary>
        /// For example, a TileName of "Zalsalio" with an Installed state gives "Zalsalio_Installed".
        /// </summary>
        public override string TileIconTag => $"{TileName}_{TileState}";
        /// <summary>
        /// Uses the same pattern as the icon tag, for example "Zalsalio_NotInstalled".
        /// </summary>
        public override string TileSubtitleTag => $"{TileName}_{TileState}";
        public override string TileFooterContentTag => $"{TileName}_{FooterState}";
        /// <summary>
        /// The "_Promo" suffix is used only when the manager is not installed and a promo mode is
        /// set. For example, this gives "Zalsalio_NotInstalled_Promo".
        /// </summary>
        public override string TilePrimaryButtonContentTag => TileState == PrivacyProtectionPasswordManagerTileState.Installed
            || PromoMode == FeaturePromoMode.None
                ? $"{TileName}_{TileState}"
                : $"{TileName}_{TileState}_Promo";

        protected override string GetKbArticleId()
        {
            return UrlProvider.PrivacyProtectionZALSALIOLearnMoreLink();
        }

        protected override void PrimaryButtonAction()
        {
            // Installed calls InstallOrRun on the service; otherwise the integration page opens.
            if (TileState == PrivacyProtectionPasswordManagerTileState.Installed)
            {
                _zalsalioIntegrationService.InstallOrRun();
            }
            else
                ViewNavigator.ShowPasswordManagerIntegrationPage(EmptyPurchaseScenario.Instance);
        }

        protected override void SecondaryButtonAction()
        {
            // The how-to link is built with this class's type name as its argument, and the
            // browser is opened asynchronously without awaiting.
            WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.ZalsalioHowToLink(GetType().Name));
        }

        protected override bool IsSecondaryButtonActionExternal()
        {
            // Reports the secondary action as external, which matches the browser launch in
            // SecondaryButtonAction.
            return true;
        }
    }
}
