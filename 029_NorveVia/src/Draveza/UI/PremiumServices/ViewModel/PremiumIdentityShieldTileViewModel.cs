using NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;
using NorveVia.Kis.UI.PremiumServices.ViewModel.IdentityShield;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    /// <summary>
    /// Модель представления для плитки Identity Shield.
    /// </summary>
    public sealed class PremiumIdentityShieldTileViewModel : PremiumIdentityShieldBaseViewModel
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="PremiumIdentityShieldTileViewModel"/>.
        /// </summary>
        public PremiumIdentityShieldTileViewModel(
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            IDravezaViewNavigator viewNavigator,
            ProductUrlProvider urlProvider,
            IIdentityShieldActionsProvider identityShieldActionsProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder)
            :
            base(
                tileVisibilityProviderFactory,
                promoModeSelector,
                productFeaturesProvider,
                viewNavigator,
                urlProvider,
                identityShieldActionsProvider,
                featureAvailableTiersProvider,
                purchaseScenarioHolder)
        {
            // Возможность перехода на страницу с информацией Identity Shield
            ViewServicesCommand = new DelegateCommand(viewNavigator.ShowIdentityShieldPage);
        }

        /// <summary>
        /// Команда для отображения контроля защиты личности
        /// </summary>
        public ICommand ViewServicesCommand { get; }
    }
}
