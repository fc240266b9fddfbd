using NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.PremiumServices.ViewModel.Zalsalio;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    /// <summary>
    /// Модель представления для плитки ZALSALIO.
    /// </summary>
    public sealed class PremiumZalsalioViewModel : PremiumViewModelBase
    {
        /// <summary>
        /// Идентификатор.
        /// </summary>
        public const FeatureId TileFeatureId = FeatureId.kl_particular_document_control;

        /// <summary>
        /// Тип плитки.
        /// </summary>
        public const FeatureCardTileType TileType = FeatureCardTileType.kl_premium_document_control;

        /// <summary>
        /// Модель представления плитки статистики
        /// </summary>
        private DocumentStatisticsViewModel _documentStatisticsViewModel;

        /// <summary>
        /// Фабрика создания <see cref="DocumentStatisticsViewModel"/>.
        /// </summary>
        private readonly Func<ICommand, DocumentStatisticsViewModel> _documentStatisticsViewModelFactory;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="PremiumZalsalioViewModel"/>.
        /// </summary>
        public PremiumZalsalioViewModel(
            IProductFeaturesProvider productFeaturesProvider,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            Func<ICommand, DocumentStatisticsViewModel> documentStatisticsViewModelFactory,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductUrlProvider urlProvider
        )
            : base(
                TileFeatureId,
                TileType,
                "PremiumSupport",
                tileVisibilityProviderFactory,
                promoModeSelector,
                productFeaturesProvider,
                featureAvailableTiersProvider,
                purchaseScenarioHolder,
                urlProvider
                )
        {
            // A null factory fails here rather than at the first visible update.
            _documentStatisticsViewModelFactory = documentStatisticsViewModelFactory.EnsureArgumentIsNotNull(nameof(documentStatisticsViewModelFactory));
        }

        /// <summary>
        /// Выполняет активацию модели представления.
        /// </summary>
        protected override void ActivateCore()
        {
            base.ActivateCore();
            // Null until the tile has been visible during an update.
            DocumentStatisticsViewModel?.Activate();
        }

        /// <summary>
        /// Выполняет деактивацию модели представления.
        /// </summary>
        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            DocumentStatisticsViewModel?.Deactivate();
        }

        /// <summary>
        /// Вызывается при обновлении информации о состоянии премиального пакета.
        /// </summary>
        public override void UpdatePremiumFeatures(PremiumFeatures premiumFeatures)
        {
            // Statistics exist only while the tile is visible at update time.
            if (IsVisible)
            {
                // Created at most once per visible period; further updates while visible keep the
                // same instance and do not activate it again.
                if (DocumentStatisticsViewModel == null)
                {
                    // The statistics model receives the tile's help command, so its link also
                    // resolves through GetKbArticleId.
                    DocumentStatisticsViewModel = _documentStatisticsViewModelFactory.Invoke(OpenKbArticle);
                    DocumentStatisticsViewModel.Activate();
                }
            }
            else
            {
                // Deactivated before being dropped, so the next visible update builds and
                // activates a fresh instance.
                DocumentStatisticsViewModel?.Deactivate();
                DocumentStatisticsViewModel = null;
            }
        }

        /// <summary>
        /// Модель представления плитки статистики
        /// </summary>
        public DocumentStatisticsViewModel DocumentStatisticsViewModel
        {
            get => _documentStatisticsViewModel;
            // SetProperty raises change notification, so the view rebinds when the model is
            // created or dropped.
            private set => SetProperty(ref _documentStatisticsViewModel, value);
        }

        /// <inheritdoc/>
        protected override string GetKbArticleId()
        {
            // The password manager setup article is chosen only when the statistics report ZALSALIO as
            // not installed; every other status gets the document protection article.
            return DocumentStatisticsViewModel?.Status == StatisticsStatus.ZalsalioNotInstalled ?
                UrlProvider.PrivacyProtectionZALSALIOLearnMoreLink() :
                UrlProvider.PremiumZalsalioDocumentsLearnMoreLink();
        }
    }
}
