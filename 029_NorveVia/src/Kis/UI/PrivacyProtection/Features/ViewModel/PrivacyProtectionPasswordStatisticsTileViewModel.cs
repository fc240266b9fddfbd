/*
 * Shows a password-statistics tile built from the data of a statistics provider. Each refresh
 * picks one of two state objects: a state with counters when the provider reports Success, and a
 * no-statistics state for any other status. The view model passes most of its properties, button
 * actions and tag strings through to the current state object. On activation it subscribes to
 * statistics, account and support-flag events. Each statistics update rebuilds the state, raises
 * change notifications for every property and fires Updated. When the feature is unavailable,
 * activation is skipped, so the tile keeps the initial not-installed state.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;
using NorveVia.Kis.UI.PremiumServices.Service.Zalsalio;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using KlProduct = NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Processes;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.ProductDownloadLinks;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel;

/// <summary>
/// Tile view model whose title, icon, subtitle, help and content tags are all
/// `{TileName}_{StateIdentifier}`. Because of this, the text shown switches between exactly two
/// families, CanGetStatistics and CantGetStatistics, as the state object changes.
/// </summary>
[UiEventStatistics]
public sealed class PrivacyProtectionPasswordStatisticsTileViewModel : PrivacyProtectionTileViewModelBase, IViewModelTechnicalIdModifier, IActivationAware
{
    #region Constants & structs

    // ReSharper disable once InconsistentNaming
    public const FeatureId TileFeatureId = FeatureId.PasswordManagerPasswordCheck;

    public const FeatureCardTileType TileType = FeatureCardTileType.PasswordStatistics;

    #endregion

    #region States

    /// <summary>
    /// Finer-grained tile state used in the technical ID for UI statistics. StatisticsState derives
    /// it from Status and, for Success, from the password and statistics flags.
    /// </summary>
    public enum FusState
    {
        Empty,
        InProgress,
        WithResults,
        ZalsalioNotInstalled,
        ZalsalioSharingNotSupported,
        ZalsalioNotUnlocked,
        MyDaldarioNotConnected,
        MyDaldarioDifferent,
        MyDaldarioUntrusted
    }

    public enum StateId
    {
        CanGetStatistics,
        CantGetStatistics
    }

    /// <summary>
    /// Shared shape of both tile states. Each instance is built once for a single statistics
    /// snapshot and then replaced as a whole, never changed; its properties use init-only setters
    /// for this reason.
    /// </summary>
    public abstract class ZalsalioTileState(StatisticsStatus status)
    {
        public ObservableCollection<PasswordCounterViewModel> ChecksCounters { get; } = [];

        public StatisticsStatus Status { get; } = status;

        public bool HasStatistics { get; protected init; }

        /// <summary>
        /// True only when a total counter exists and its count is positive. If the total is null or
        /// zero, the result is false.
        /// </summary>
        public bool HasPasswords => TotalCounter?.Count > 0;

        public PasswordCounterViewModel? TotalCounter { get; protected init; }

        public PasswordCounterViewModel? NewCompromisedCounter { get; protected init; }

        /// <summary>
        /// Defaults to hidden with a null action. A state that never sets it relies on
        /// IsSecondaryButtonVisible reporting false.
        /// </summary>
        public (bool IsVisible, string ExternalCommandTagSuffix, Action ExternalAction) SecondaryButton { get; protected init; } = (false, "", null!);

        public (string TagSuffix, Action Action) PrimaryButton { get; protected init; }

        public abstract string KbArticleId { get; }

        public abstract StateId StateId { get; }
    }

    public sealed class ZalsalioCanGetStatisticsState : ZalsalioTileState
    {
        public override StateId StateId { get; } = StateId.CanGetStatistics;

        /// <summary>
        /// Builds the state for a Success snapshot. The check counters are filled only when the
        /// snapshot contains password-check results.
        /// </summary>
        public ZalsalioCanGetStatisticsState(PasswordStatisticsData passwordStatistics, IProcessStarter processStarter, ProductUrlProvider productUrlProvider)
            : base(passwordStatistics.Status)
        {
            _ = Guard.ArgumentIsNotNull(processStarter);
            _ = Guard.ArgumentIsNotNull(productUrlProvider);

            var statistics = passwordStatistics.Statistics;
            var checkStatistics = statistics.PasswordCheckStatistics;
            // Without check results, ChecksCounters stays empty and NewCompromisedCounter stays
            // null, but a total is still set below.
            if (checkStatistics.HasValue)
            {
                // The view relies on this insertion order for the counter list: Compromised, Weak,
                // Reused, Strong.
                ChecksCounters.Add(new(PasswordCounterType.Compromised, checkStatistics.Value.CompromisedCount));
                ChecksCounters.Add(new(PasswordCounterType.Weak, checkStatistics.Value.WeakCount));
                ChecksCounters.Add(new(PasswordCounterType.Reused, checkStatistics.Value.ReusedCount));
                ChecksCounters.Add(new(PasswordCounterType.Strong, checkStatistics.Value.StrongCount));
                NewCompromisedCounter = new(PasswordCounterType.NewCompomised, checkStatistics.Value.NewCompromisedCount);
            }

            KbArticleId = productUrlProvider.PremiumZalsalioPasswordsLearnMoreLink();
            TotalCounter = new(PasswordCounterType.Total, statistics.TotalCount);
            // Statistics count only when check results exist and at least one password is stored.
            // As a result, HasStatistics implies HasPasswords.
            HasStatistics = checkStatistics.HasValue && TotalCounter.Count > 0;

            // Example: 5 passwords without check results gives RunPasswordCheck and the tag
            // "Success_RunPasswordCheck". A total of 0, or a completed check, gives AddPassword.
            // Either way, the button opens the password check in the app.
            var tag = HasPasswords && !HasStatistics ? PrimaryButtonTag.RunPasswordCheck : PrimaryButtonTag.AddPassword;
            PrimaryButton = ($"{Status}_{tag}", () => processStarter.StartZalsalio(ZalsalioNavigationArgument.OpenPasswordCheck));
        }

        public override string KbArticleId { get; }

        private enum PrimaryButtonTag
        {
            AddPassword,
            RunPasswordCheck
        }
    }

    public sealed class ZalsalioCantGetStatisticsState : ZalsalioTileState
    {
        private readonly IProcessStarter _processStarter;

        /// <summary>
        /// Builds the state for any non-Success status. It always shows a secondary button that
        /// opens a how-to page in the browser.
        /// </summary>
        public ZalsalioCantGetStatisticsState(StatisticsStatus status, ViewNavigator viewNavigator, ProductUrlProvider productUrlProvider, IProcessStarter processStarter)
            : base(status)
        {
            _ = Guard.ArgumentIsNotNull(viewNavigator);
            _ = Guard.ArgumentIsNotNull(productUrlProvider);

            _processStarter = Guard.EnsureArgumentIsNotNull(processStarter);

            // The label suffix is just the status name. For example, ZalsalioNotUnlocked gives
            // "{TileName}_ZalsalioNotUnlocked".
            PrimaryButton = ($"{Status}", () => PrimaryAction(Status, viewNavigator));
            // The tag suffix is the StateId name, "CantGetStatistics". The link is keyed by this
            // class's type name, so renaming the class changes the requested page.
            SecondaryButton = (true, $"{StateId}", () => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.ZalsalioHowToLink(GetType().Name)));
            // Only the not-installed status gets the privacy-protection article. Every other
            // failure status points to the premium passwords article.
            KbArticleId = Status == StatisticsStatus.ZalsalioNotInstalled
                ? productUrlProvider.PrivacyProtectionZALSALIOLearnMoreLink()
                : productUrlProvider.PremiumZalsalioPasswordsLearnMoreLink();
        }

        public override StateId StateId => StateId.CantGetStatistics;

        public override string KbArticleId { get; }

        /// <summary>
        /// When the app is not installed, the user is sent to the in-product integration page. For
        /// any other status, the installed app is launched, because the fix has to be done there.
        /// </summary>
        private void PrimaryAction(StatisticsStatus status, ViewNavigator viewNavigator)
        {
            if (status == StatisticsStatus.ZalsalioNotInstalled)
            {
                viewNavigator.ShowPasswordManagerIntegrationPage(EmptyPurchaseScenario.Instance);
            }
            else
            {
                _processStarter.StartZalsalio(ZalsalioNavigationArgument.Run);
            }
        }
    }

    #endregion

    #region Initialization

    public PrivacyProtectionPasswordStatisticsTileViewModel(
        Func<ZalsalioStatisticsProvider> zalsalioStatisticsProviderFactory,
        Func<StatisticsStatus, ZalsalioCantGetStatisticsState> noStatisticsStateFactory,
        Func<PasswordStatisticsData, ZalsalioCanGetStatisticsState> statisticsStateFactory,
        UcpService brinenoService,
        ITileVisibilityProviderFactory tileVisibilityProviderFactory,
        FeaturePromoModeSelector promoModeSelector,
        IProductFeaturesProvider productFeaturesProvider,
        IKlProductCompatibilityProvider klProductCompatibilityProvider,
        KlProductCompatibilityEventsSubscription klProductCompatibilityEventsSubscription,
        IFeatureAvailableTiersProvider featureAvailableTiersProvider,
        ViewNavigator viewNavigator,
        PurchaseScenarioHolder purchaseScenarioHolder,
        IProductDownloadLinksAvailability productDownloadLinksAvailability,
        ProductUrlProvider urlProvider,
        ZalsalioIntegrationService zalsalioIntegrationService)
        : base(PrivacyProtectionSectionKind.General, TileFeatureId, TileType, tileVisibilityProviderFactory, promoModeSelector, productFeaturesProvider, featureAvailableTiersProvider,
            viewNavigator, purchaseScenarioHolder, urlProvider)
    {
        // These three arguments are only checked here. The statistics-state factory is checked
        // later, and only when the feature is available.
        _ = Guard.ArgumentIsNotNull(zalsalioStatisticsProviderFactory);
        _ = Guard.ArgumentIsNotNull(productDownloadLinksAvailability);
        _ = Guard.ArgumentIsNotNull(viewNavigator);

        var cultureRegion = LocalizationManager.DisplayCulture.Region;
        // The user group is computed once from the display culture's region at construction. It is
        // not recalculated afterwards.
        InstallOnOtherDevicesUserGroup = productDownloadLinksAvailability.GetUserGroup(cultureRegion);

        _noStatisticsStateFactory = Guard.EnsureArgumentIsNotNull(noStatisticsStateFactory);
        // The provider and success-state factory are obtained only for an available feature.
        // Otherwise they stay null, which is safe only because ActivateCore returns before Update
        // can use them.
        if (Feature.IsAvailable)
        {
            _zalsalioStatisticsProvider = zalsalioStatisticsProviderFactory();
            _statisticsStateFactory = Guard.EnsureArgumentIsNotNull(statisticsStateFactory);
        }

        // The starting state is not-installed, so the tags and properties can be read before the
        // first Update.
        _state = _noStatisticsStateFactory(StatisticsStatus.ZalsalioNotInstalled);
        _brinenoService = Guard.EnsureArgumentIsNotNull(brinenoService);
        _klProductCompatibilityProvider = Guard.EnsureArgumentIsNotNull(klProductCompatibilityProvider);
        _klProductCompatibilityEventsSubscription = Guard.EnsureArgumentIsNotNull(klProductCompatibilityEventsSubscription);
        _zalsalioIntegrationService = Guard.EnsureArgumentIsNotNull(zalsalioIntegrationService);
        ShowPassKeySetupPageCommand = new DelegateCommand(() => viewNavigator.ShowPassKeySetupPage(EmptyPurchaseScenario.Instance));

        // Support flags are queried once up front so IsVisible has data before activation. After
        // that, they are refreshed by events and on each Update.
        UpdateSupportFlags();
    }

    #endregion

    #region Public properties

    /// <summary>
    /// For states built by the success path, HasStatistics implies HasPasswords, so the three
    /// Success arms cover every combination they produce. Any status not listed throws, which also
    /// fails ModifyViewModelTechnicalId.
    /// </summary>
    public FusState StatisticsState => Status switch
    {
        StatisticsStatus.Success when !HasPasswords && !HasStatistics => FusState.Empty,
        StatisticsStatus.Success when HasPasswords && !HasStatistics => FusState.InProgress,
        StatisticsStatus.Success when HasPasswords && HasStatistics => FusState.WithResults,
        StatisticsStatus.ZalsalioNotInstalled => FusState.ZalsalioNotInstalled,
        StatisticsStatus.ZalsalioSharingNotSupported => FusState.ZalsalioSharingNotSupported,
        StatisticsStatus.ZalsalioNotUnlocked => FusState.ZalsalioNotUnlocked,
        StatisticsStatus.MyDaldarioNotConnected => FusState.MyDaldarioNotConnected,
        StatisticsStatus.MyDaldarioDifferent => FusState.MyDaldarioDifferent,
        StatisticsStatus.MyDaldarioUntrusted => FusState.MyDaldarioUntrusted,
        _ => throw new UnexpectedValueException(Status, $"HasPasswords={HasPasswords} HasStatistics={HasStatistics}")
    };

    /// <summary>
    /// Read live from the service. AccountChanged only has to raise a notification for it.
    /// </summary>
    public string Account => _brinenoService.OwnerId;

    public StatisticsStatus Status => _state.Status;

    public override string TileTitleTag => $"{TileName}_{StateIdentifier}";
    public override string TileIconTag => $"{TileName}_{StateIdentifier}";
    public ObservableCollection<PasswordCounterViewModel> ChecksCounters => _state.ChecksCounters;
    public bool HasPasswords => _state.HasPasswords;
    public bool HasStatistics => _state.HasStatistics;
    public bool IsEmptyPasswordListStatistics => !HasStatistics && !HasPasswords;
    public bool IsPasskeySetupAvailable => _zalsalioIntegrationService.IsPasskeySetupAvailable;

    public PasswordCounterViewModel? TotalCounter => _state.TotalCounter;

    public PasswordCounterViewModel? NewCompromisedCounter => _state.NewCompromisedCounter;

    public override string TileSubtitleTag => $"{TileName}_{StateIdentifier}";

    /// <summary>
    /// Example: a promo tile in the not-installed state yields
    /// "{TileName}_CantGetStatistics_Promo_NotInstalled".
    /// </summary>
    public override string TileContentTag => $"{TileName}_{StateIdentifier}" + (IsInPromoState ? "_Promo" : "") + (IsNotInstalled ? "_NotInstalled" : "");

    public override string TilePrimaryButtonContentTag => TileName + $"_{_state.PrimaryButton.TagSuffix}";

    public override string TileAdditionalContentTag => $"{TileName}_{StateIdentifier}";

    public override string HelpTitleTag => $"{TileName}_{StateIdentifier}";

    public override string HelpSubtitleTag => $"{TileName}_{StateIdentifier}";

    public override string HelpDescriptionTag => $"{TileName}_{StateIdentifier}";

    /// <summary>
    /// The state's visibility is overridden by promo mode. The success state never sets the button
    /// visible.
    /// </summary>
    public override bool IsSecondaryButtonVisible => _state.SecondaryButton.IsVisible && !IsInPromoState;

    public override string TileSecondaryButtonContentTag => TileName + $"_{_state.SecondaryButton.ExternalCommandTagSuffix}";

    public StateId StateIdentifier => _state.StateId;

    public bool IsNotInstalled => Status == StatisticsStatus.ZalsalioNotInstalled;

    public bool CanGetStatistics => StateIdentifier == StateId.CanGetStatistics;

    /// <summary>
    /// Offered only in the failure states, when passkey setup is available and the tile is not in
    /// any promo or blocked mode.
    /// </summary>
    public bool ShowPassKeySetupButtonInPasswordStatistics => !CanGetStatistics && _zalsalioIntegrationService.IsPasskeySetupAvailable && !IsInAnyPromoModeOrBlocked;

    public UserGroup InstallOnOtherDevicesUserGroup { get; }

    public ICommand ShowPassKeySetupPageCommand { get; }

    #endregion

    #region ViewModel statistics support

    /// <summary>
    /// Adds the fine-grained StatisticsState to the view model's technical ID, so statistics
    /// distinguish, for example, Empty from InProgress.
    /// </summary>
    public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
    {
        builder.AppendViewModel(this);
        builder.AppendEnum(StatisticsState);
    }

    /// <summary>
    /// In promo mode the primary button's last enum is swapped for an IsInPromoState flag. The
    /// KB-article command gets the StateId so clicks can be told apart by state.
    /// </summary>
    public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    {
        if (command.Command == PrimaryButtonCommand)
        {
            if (IsInPromoState)
            {
                builder.RemoveEnum();
                builder.AppendFlag("IsInPromoState", IsInPromoState);
            }
        }
        else if (command.Command == OpenKbArticle)
        {
            builder.AppendEnum(StateIdentifier);
        }
    }

    #endregion

    #region Views support

    /// <summary>
    /// With the feature unavailable, base activation and all subscriptions are skipped.
    /// DeactivateCore undoes them only if they were made at activation, so every subscription
    /// has a matching unsubscription.
    /// </summary>
    protected override void ActivateCore()
    {
        if (!Feature.IsAvailable)
            return;

        base.ActivateCore();

        // These three subscriptions must mirror the three unsubscriptions in DeactivateCore; a
        // handler added here without removal there would leak.
        _zalsalioStatisticsProvider.StatisticsUpdated += Update;
        _brinenoService.AccountChanged += AccountChanged;
        _klProductCompatibilityEventsSubscription.OnProductSupportFlagsChangedEvent += UpdateSupportFlags;
        // Set before Update so DeactivateCore knows that subscriptions and base activation
        // happened.
        _isActivated = true;
        // Runs at once so the tile shows current data instead of the constructor's placeholder
        // state.
        Update();
    }

    protected override void DeactivateCore()
    {
        if (!_isActivated)
            return;

        base.DeactivateCore();

        _zalsalioStatisticsProvider.StatisticsUpdated -= Update;
        _brinenoService.AccountChanged -= AccountChanged;
        _klProductCompatibilityEventsSubscription.OnProductSupportFlagsChangedEvent -= UpdateSupportFlags;
        _isActivated = false;
    }

    protected override void PrimaryButtonAction()
    {
        // Delegates to whichever state is current, so the action always matches the tags on
        // screen.
        _state.PrimaryButton.Action();
    }

    protected override void SecondaryButtonAction()
    {
        _state.SecondaryButton.ExternalAction();
    }

    protected override bool IsSecondaryButtonActionExternal()
    {
        // The secondary button in both states leads outside the app, either to a browser page or
        // to nothing when hidden.
        return true;
    }

    protected override string GetKbArticleId()
    {
        return _state.KbArticleId;
    }

    /// <summary>
    /// Runs on every provider notification and on activation. It refreshes the flags and visibility
    /// first, then rebuilds the state from the provider's latest snapshot.
    /// </summary>
    private void Update()
    {
        UpdateSupportFlags();
        RaisePropertyChanged(nameof(IsVisible));

        var passwordStatistics = _zalsalioStatisticsProvider.PasswordStatistics;
        var status = passwordStatistics.Status;

        // A new state object replaces the old one rather than being updated, so counters and
        // buttons never mix data from two snapshots.
        _state = status == StatisticsStatus.Success ? _statisticsStateFactory(passwordStatistics) : _noStatisticsStateFactory(status);
        Tracer.TraceInformation($"Internal state type: {_state.GetType()}, StateId: {StateIdentifier}, Status: {_state.Status}, HasStatistics: {_state.HasStatistics}, HasPasswords: {_state.HasPasswords}, KbArticleId: {_state.KbArticleId}");

        // Every derived property depends on _state, so all of them are raised before Updated tells
        // outside listeners.
        RaiseAllPropertiesChanged();
        Updated();
    }

    private void UpdateSupportFlags()
    {
        // Flags are requested for the Kis product ID, cast to the support-flags type, stored and
        // logged. IsVisible is then re-raised, since visibility can depend on them.
        _zalsalioSupportFlags = (KlProductSupportFlags)_klProductCompatibilityProvider.GetProductSupportFlags(KlProduct.Id.Kis);
        Tracer.TraceInformation($"Support flags for {KlProduct.Id.Kis}: {_zalsalioSupportFlags}");
        RaisePropertyChanged(nameof(IsVisible));
    }

    /// <summary>
    /// Event data is ignored; Account reads the owner ID directly from the service.
    /// </summary>
    private void AccountChanged(object? sender, DataEventArgs<string> eventArgs)
    {
        RaisePropertyChanged(nameof(Account));
    }

    /// <summary>
    /// Initialized with an empty handler so it can be invoked without a null check.
    /// </summary>
    public event Action Updated = () => { };

    #endregion

    #region Private members

    /// <summary>
    /// Null when the feature is unavailable at construction. Only accessed after a successful
    /// activation.
    /// </summary>
    private readonly ZalsalioStatisticsProvider? _zalsalioStatisticsProvider;

    /// <summary>
    /// Used both for the initial placeholder state and for every non-Success update.
    /// </summary>
    private readonly Func<StatisticsStatus, ZalsalioCantGetStatisticsState> _noStatisticsStateFactory;

    /// <summary>
    /// Assigned only when the feature is available, and called only from Update for Success
    /// snapshots.
    /// </summary>
    private readonly Func<PasswordStatisticsData, ZalsalioCanGetStatisticsState> _statisticsStateFactory;

    private readonly UcpService _brinenoService;

    private readonly IKlProductCompatibilityProvider _klProductCompatibilityProvider;

    private readonly KlProductCompatibilityEventsSubscription _klProductCompatibilityEventsSubscription;

    private readonly ZalsalioIntegrationService _zalsalioIntegrationService;

    /// <summary>
    /// Holds the most recently queried support flags for the Kis product.
    /// </summary>
    private KlProductSupportFlags _zalsalioSupportFlags;

    private ZalsalioTileState _state;

    /// <summary>
    /// Tracks whether ActivateCore got past its availability check, so deactivation does not remove
    /// handlers that were never added.
    /// </summary>
    private bool _isActivated;

    #endregion
}
