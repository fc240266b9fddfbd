/*
 * Drives the ad-blocking tile in privacy protection. On activation it listens for protection
 * component status changes and holds the settings manager's anti-banner settings in an Option, but
 * only while the anti-banner component is available. While settings are held, it listens to their
 * Changed event and registers a statistics callback that supplies the blocked-banner count.
 * Enabled state, primary-button visibility, footer state and footer tag all derive from that
 * Option and the count, so each change re-raises them. Deactivation removes the same handlers, so
 * activation and deactivation are meant to come in pairs.
 */
using System;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PrivacyProtection.FeatureList.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation.Pages;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel;

/// <summary>
/// Represents privacy protection ads protection tile
/// </summary>
[UiEventStatistics(Send = Send.DistributiveAlways)]
public sealed class PrivacyProtectionAntiBannerTileViewModel :
    PrivacyProtectionTileViewModelBase,
    IActivationAware
{
    public const FeatureId TileFeatureId = FeatureId.None;
    public const FeatureCardTileType TileType = FeatureCardTileType.PrivacyProtectionAntiBanner;

    private readonly ProtectionComponentInfoProvider _protectionComponentInfoProvider;
    private readonly ISettingsManager _settingsManager;
    private readonly PrivacyProtectionStatisticsProvider _statisticsProvider;
    private int _bannersBlocked;
    /// <summary>
    /// Starts empty, so IsEnabled reads false and writes to it are ignored until ActivateCore or a
    /// status change finds the component available.
    /// </summary>
    private Option<AntiBannerSettings> _settingsController = Option.None<AntiBannerSettings>();

    public PrivacyProtectionAntiBannerTileViewModel(
        ISettingsManager settingsManager,
        PrivacyProtectionStatisticsProvider statistics,
        ViewNavigator viewLauncher,
        ProtectionComponentInfoProvider protectionComponentInfoProvider,
        FeaturePromoModeSelector promoModeSelector,
        ITileVisibilityProviderFactory tileVisibilityProviderFactory,
        IProductFeaturesProvider productFeaturesProvider,
        IFeatureAvailableTiersProvider featureAvailableTiersProvider,
        PurchaseScenarioHolder purchaseScenarioHolder,
        ProductUrlProvider urlProvider) : base(
            PrivacyProtectionSectionKind.AdsProtection,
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
        _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
        _statisticsProvider = Guard.EnsureArgumentIsNotNull(statistics);
        _protectionComponentInfoProvider = Guard.EnsureArgumentIsNotNull(protectionComponentInfoProvider);
    }

    /// <summary>
    /// A count of zero gives false, which makes an enabled tile show the BlockingOn footer rather
    /// than statistics.
    /// </summary>
    public bool HasStatistics => BannersBlocked > 0;

    public int BannersBlocked
    {
        get => _bannersBlocked;
        // Also raises HasStatistics and TileFooterContentTag because both derive from the count,
        // and it raises them even when the value is unchanged.
        set
        {
            _bannersBlocked = value;
            RaisePropertyChanged(nameof(BannersBlocked));
            RaisePropertyChanged(nameof(HasStatistics));
            RaisePropertyChanged(nameof(TileFooterContentTag));
        }
    }

    public override bool IsEnabled
    {
        // With no settings held, the lifted value is null and GetValueOrDefault turns it into
        // false.
        get => _settingsController
            .LiftToNullable(controller => controller.Enabled)
            .GetValueOrDefault();
        // When the component is unavailable the Option is empty and the assignment is silently
        // dropped.
        set => _settingsController.Do(controller => controller.Enabled = value);
    }

    /// <summary>
    /// Visible when the feature is off but not NotAvailable, or whenever the tile is in promo
    /// state; for example, disabled with a Disabled footer gives true, while enabled and not in
    /// promo gives false.
    /// </summary>
    public override bool IsPrimaryButtonVisible =>
        !(IsEnabled || FooterState == PrivacyProtectionAntiBannerTileFooterState.NotAvailable) || IsInPromoState;

    /// <summary>
    /// For example, a footer of ShowStatistics yields "{TileName}_ShowStatistics", so the tag
    /// changes whenever the footer state does.
    /// </summary>
    public override string TileFooterContentTag => $"{TileName}_{FooterState}";

    public override string HelpId => "PrivacyProtectionAntiBanner";

    public PrivacyProtectionAntiBannerTileFooterState FooterState
    {
        get
        {
            // The checks run in priority order: a blocked feature reports NotAvailable even if
            // settings are enabled, and statistics are only considered once the feature is
            // enabled.
            if (Feature.IsBlocked)
            {
                return PrivacyProtectionAntiBannerTileFooterState.NotAvailable;
            }

            if (!IsEnabled)
            {
                return PrivacyProtectionAntiBannerTileFooterState.Disabled;
            }

            return HasStatistics
                ? PrivacyProtectionAntiBannerTileFooterState.ShowStatistics
                : PrivacyProtectionAntiBannerTileFooterState.BlockingOn;
        }
    }

    public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    {
        // Only the primary button command gets the promo flag added to its technical id.
        if (command.Command == PrimaryButtonCommand)
        {
            builder.AppendFlag("IsInPromoState", IsInPromoState);
        }
    }

    protected override string GetKbArticleId() => UrlProvider.AntiBannerLearnMoreLink();

    protected override void ActivateCore()
    {
        base.ActivateCore();
        // Subscribes before reading the current status, so later status changes rebuild the Option
        // through OnProtectionComponentStatusChanged.
        _protectionComponentInfoProvider.OnComponentStatusChanged += OnProtectionComponentStatusChanged;
        var isAvailable = _protectionComponentInfoProvider
            .GetComponentStatus(ProtectionComponentType.AntiBanner)
            .StatusToIsAvailable();

        _settingsController = isAvailable
            ? Option.FromReference(_settingsManager.AntiBannerSettings)
            : Option.None<AntiBannerSettings>();

        // Hooks the settings, if any, and immediately re-raises every derived property through
        // OnSettingsChanged.
        ActivateSettingsController();
    }

    protected override void DeactivateCore()
    {
        base.DeactivateCore();
        _protectionComponentInfoProvider.OnComponentStatusChanged -= OnProtectionComponentStatusChanged;
        // Unhooks handlers but leaves the Option populated, so IsEnabled can still read the
        // settings after deactivation.
        DeactivateSettingsControler();
    }

    protected override void PrimaryButtonAction()
    {
        RaiseComponentEnabledByInput();
        // Writes through to the settings; the tile's properties refresh when the settings raise
        // Changed, not here.
        IsEnabled = true;
    }

    protected override void ShowSettings() => ViewNavigator.ShowAntiBannerSettings();

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        Tracer.TraceInformation(
            $"Antibanner tile enabled = {IsEnabled}, " +
            $"primary button enabled = {IsPrimaryButtonVisible}, " +
            $"footer = {FooterState}");

        // Every derived property is re-raised because each depends on IsEnabled.
        OnEnabledChanged();
        RaisePropertyChanged(nameof(IsEnabled));
        RaisePropertyChanged(nameof(IsPrimaryButtonVisible));
        RaisePropertyChanged(nameof(TileFooterContentTag));
        RaisePropertyChanged(nameof(FooterState));
    }

    private void UpdateStatistics(AntiBannerStatistics statistics)
    {
        Tracer.TraceInformation("Received antibanner statistics");
        // The count is assigned inside InUiAsync, so the property notifications from the
        // BannersBlocked setter are raised there.
        InUiAsync(() =>
        {
            Tracer.TraceInformation("Update antibanner tile with new statistics");
            BannersBlocked = statistics.BannersBlocked;
        });
    }

    private void OnProtectionComponentStatusChanged(
        ProtectionComponentType protectionComponentType,
        FeatureId feature,
        ComponentStatusProvider.ComponentStatus status)
    {
        // Status changes for other components are ignored.
        if (protectionComponentType == ProtectionComponentType.AntiBanner)
        {
            // The old settings are unhooked before the Option is replaced, so handlers never stay
            // attached to a previous instance; when the component becomes unavailable nothing is
            // re-raised, because ActivateSettingsController then does nothing.
            DeactivateSettingsControler();
            _settingsController = status.StatusToIsAvailable()
                ? Option.FromReference(_settingsManager.AntiBannerSettings)
                : Option.None<AntiBannerSettings>();
            ActivateSettingsController();
        }
    }

    private void ActivateSettingsController() => _settingsController.Do(controller =>
    {
        controller.Changed += OnSettingsChanged;
        // Registers the callback before requesting execution, so results reach UpdateStatistics.
        _statisticsProvider.SetCallback<AntiBannerStatistics>(UpdateStatistics);
        _statisticsProvider.RequestExecution();
        // Called directly so the UI reflects the current settings without waiting for a Changed
        // event.
        OnSettingsChanged(this, EventArgs.Empty);
    });

    private void DeactivateSettingsControler() => _settingsController.Do(controller =>
    {
        controller.Changed -= OnSettingsChanged;
        // Only the callback is removed; BannersBlocked keeps its last value.
        _statisticsProvider.RemoveCallback<AntiBannerStatistics>(UpdateStatistics);
    });
}
