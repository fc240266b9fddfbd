using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Shell.ViewModel;

/// <summary>
/// Base for feature tiles: resolves the feature, its visibility and promo mode, and supplies the KB
/// article command.
/// </summary>
public abstract class TileViewModelBase : BaseViewModel, IActivationAware, ICommandTechnicalIdModifier, ITileViewModel
{
    private readonly ITileVisibilityProvider _tileVisibilityProvider;
    private readonly FeaturePromoModeSelector _promoModeSelector;

    /// <summary>
    /// ctor.
    /// </summary>
    /// <param name="featureId">Identifier of feature.</param>
    /// <param name="tileType">Tile type.</param>
    /// <param name="traceComponent">Tracer component.</param>
    /// <param name="tileVisibilityProviderFactory">Factory for create <see cref="ITileVisibilityProvider"/>.</param>
    /// <param name="promoModeSelector">Promo mode selector.</param>
    /// <param name="productFeaturesProvider">Product features provider.</param>
    /// <param name="featureAvailableTiersProvider">Feature available tiers provider.</param>
    /// <param name="purchaseScenarioHolder">Purchase scenario holder.</param>
    /// <param name="urlProvider">URl provider.</param>
    protected TileViewModelBase(
        FeatureId featureId,
        FeatureCardTileType tileType,
        string traceComponent,
        ITileVisibilityProviderFactory tileVisibilityProviderFactory,
        FeaturePromoModeSelector promoModeSelector,
        IProductFeaturesProvider productFeaturesProvider,
        IFeatureAvailableTiersProvider featureAvailableTiersProvider,
        PurchaseScenarioHolder purchaseScenarioHolder,
        ProductUrlProvider urlProvider)
        : base(traceComponent)
    {
        tileVisibilityProviderFactory.ArgumentIsNotNull();
        productFeaturesProvider.ArgumentIsNotNull();
        featureAvailableTiersProvider.ArgumentIsNotNull();
        urlProvider.ArgumentIsNotNull();
        _promoModeSelector = promoModeSelector.EnsureArgumentIsNotNull();

        TileType = tileType;
        TileName = GetType().Name;
        // Feature must be set before the visibility provider is created from it and before
        // PromoMode is read, since both use it.
        Feature = productFeaturesProvider.GetFeatureById(featureId);

        _tileVisibilityProvider = tileVisibilityProviderFactory.Create(Feature, tileType);

        PurchaseScenarioHolder = purchaseScenarioHolder.EnsureArgumentIsNotNull();
        // Tags are loaded only for tiles in a promo mode, otherwise they stay null; PromoMode is
        // computed at this point, so later promo changes do not update Tags.
        if (PromoMode != FeaturePromoMode.None)
        {
            Tags = featureAvailableTiersProvider.GetLocalizedAvailableTiers(Feature);
        }

        UrlProvider = urlProvider;
        // The command is enabled only when a derived tile returns a non-blank KB article id; the
        // base returns null, which keeps it disabled.
        OpenKbArticle = new NavigateExternalCommand(
            () => WebBrowserLauncher.OpenInDefaultBrowserAsync(GetKbArticleId()),
            () => GetKbArticleId().IsNotNullOrWhiteSpace());
    }

    /// <summary>
    /// Gets command to navigate into KB article.
    /// </summary>
    public ICommand OpenKbArticle { get; }
    
    /// <summary>
    /// Gets tags.
    /// </summary>
    public string[] Tags { get; }

    /// <summary>
    /// Gets view model name.
    /// </summary>
    public string TileName { get; }

    /// <inheritdoc />
    public virtual bool IsBlocked => Feature.IsBlocked;

    /// <summary>
    /// Is <see cref="Feature"/> in any promo or blocked mode.
    /// </summary>
    public bool IsInAnyPromoModeOrBlocked => PromoMode != FeaturePromoMode.None || IsBlocked;

    /// <inheritdoc />
    public bool IsVisible => _tileVisibilityProvider.IsVisible();

    /// <inheritdoc />
    public bool IsInPromoState => _promoModeSelector.IsPromoModeWithoutAccess(Feature.Id, TileType);

    /// <inheritdoc/>
    public FeaturePromoMode PromoMode => _promoModeSelector.GetFeaturePromoMode(Feature.Id, TileType);
    
    /// <summary>
    /// Gets or sets the value indicating the order of this tile among product feature tiles.
    /// </summary>
    public int OrderNumber { get; set; }

    /// <summary>
    /// Gets tile type.
    /// </summary>
    public FeatureCardTileType TileType { get; }

    /// <inheritdoc />
    public void Activate()
    {
        // Subscribes on activation and unsubscribes on deactivation, so inactive tiles do not
        // raise IsVisible changes; Activate and Deactivate must be called in pairs to avoid
        // duplicate handlers.
        _tileVisibilityProvider.VisibilityChanged += OnVisibleChanged;
        ActivateCore();
    }

    /// <inheritdoc />
    public void Deactivate()
    {
        _tileVisibilityProvider.VisibilityChanged -= OnVisibleChanged;
        DeactivateCore();
    }

    private void OnVisibleChanged(object? _, EventArgs __)
    {
        RaisePropertyChanged(nameof(IsVisible));
    }

    /// <summary>
    /// Gets a UI feature.
    /// </summary>
    public IProductFeature Feature { get; }

    /// <summary>
    /// Gets the offer URL provider.
    /// </summary>
    protected ProductUrlProvider UrlProvider { get; }

    /// <summary>
    /// Gets purchase scenario holder.
    /// </summary>
    protected PurchaseScenarioHolder PurchaseScenarioHolder { get; }
    
    /// <summary>
    /// Gets KB article id.
    /// </summary>
    protected virtual string? GetKbArticleId()
        => null;

    /// <inheritdoc />
    public virtual void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    {
    }
    
    /// <summary>
    /// Activate logic.
    /// </summary>
    protected virtual void ActivateCore()
    {
    }

    /// <summary>
    /// Deactivate logic.
    /// </summary>
    protected virtual void DeactivateCore()
    {
    }

    /// <summary>
    /// Use only on purchase scenario (call to action) purchases.
    /// </summary>
    protected virtual PurchaseScenario CreatePurchaseScenarioForPrimaryCommand()
        => PurchaseScenarioTypes.CreateExtendProtectionScenarioForFeatureTile(PurchaseScenarioHolder, TileType);
}
