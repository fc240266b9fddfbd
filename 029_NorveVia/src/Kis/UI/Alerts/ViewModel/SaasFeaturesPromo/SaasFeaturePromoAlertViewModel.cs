/*
 * Abstract base view model for a promo alert that advertises one feature (the `FeatureId` a
 * subclass supplies) and offers prices, a tiers comparison, a trial and a details view. The
 * constructor copies the alert data and starts statistics. It then starts loading prices
 * asynchronously and builds the commands. `IsDetailsVisible` is state the commands share: it picks
 * the statistics source and the purchase scenario type, so commands read it before they toggle it.
 * `_tryTierButtonContent` is filled only when `CustomTryTrialButtonName` is read, and `TryTrial`
 * later uses it to send click statistics. Subclasses can override the trial tier, statistics hooks
 * and scenario type.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo.Enums;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.OfferPrices.Models;
using NorveVia.Kis.UI.OfferPrices.Services;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Visuals.Controls.PriceButton;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo
{
  public abstract class SaasFeaturePromoAlertViewModel : BaseAlertViewModel
  {
    protected static readonly ComponentTracer Trace = ComponentTracer.Get("SaasFeaturesPromo");
    /// <summary>
    /// Copied from the alert and reported with the `AlertShown` statistics event.
    /// </summary>
    protected bool IsFirstPromo;
    protected readonly PurchaseScenarioHolder PurchaseScenarioHolder;
    protected readonly ViewNavigator ViewNavigator;
    protected readonly SaasFeaturesPromoStatisticsSink StatisticsSink;

    private bool _isDetailsVisible;
    /// <summary>
    /// Trial tiers taken from the alert; may be null, which `IsTrialAvailableImpl` treats as no
    /// tier available.
    /// </summary>
    private readonly IExtendedList<uint> _availableTrialTiers;
    /// <summary>
    /// Evaluated once on first access, so trial availability stays fixed for the life of this view
    /// model.
    /// </summary>
    private readonly Lazy<bool> _isTrialAvailable;
    private readonly UcpService _ucpService;
    private readonly ProductEnvironment _productEnvironment;
    private readonly DelegateCommand _showDetailsCommand;
    private readonly DelegateCommand _goBackFromDetailsCommand;
    private readonly IpmContentProvider<TryTierButton> _tryTierButtonProvider;
    private readonly ITryTierButtonStatisticsSender _tryTierButtonSender;
    private readonly ITryTierButtonHelper _tryTierButtonHelper;
    private readonly IRebrandingParameters _rebrandingParameters;
    private readonly ProductType _productType;
    /// <summary>
    /// Stays None until `CustomTryTrialButtonName` is read; until then `TryTrial` sends no button
    /// click statistics.
    /// </summary>
    private Option<TryTierButton> _tryTierButtonContent = Option.None<TryTierButton>();
    private PriceButtonCommandTypes _priceButtonType;

    protected abstract FeatureId FeatureId { get; }

    public PriceButtonCommandTypes PriceButtonType
    {
      get => _priceButtonType;
      set => SetProperty(ref _priceButtonType, value, nameof (PriceButtonType));
    }

    public OfferPricesViewModel OfferPricesViewModel { get; }

    public ICommand ShowTiersComparisonCommand { get; }

    public ICommand TryTrialCommand { get; }

    public ICommand ShowDetailsCommand => _showDetailsCommand;

    public ICommand GoBackFromDetailsCommand => _goBackFromDetailsCommand;

    public ICommand CloseCommand { get; }

    public ICommand OnLoadedCommand { get; }

    public bool IsTrialAvailable => _isTrialAvailable.Value;

    public bool IsDetailsVisible
    {
      get => _isDetailsVisible;
      set
      {
        // Skipping equal values avoids repeated change notifications and `CanExecute` requeries.
        if (_isDetailsVisible == value)
          return;
        _isDetailsVisible = value;
        RaisePropertyChanged(nameof (IsDetailsVisible));
        // Both commands' `CanExecute` depend on this flag, so the view must requery them after
        // each change.
        _showDetailsCommand.RaiseCanExecuteChanged();
        _goBackFromDetailsCommand.RaiseCanExecuteChanged();
      }
    }

    public string CustomTryTrialButtonName
    {
      get
      {
        // The getter has side effects: every read queries the provider again and overwrites the
        // cached content, matching on the trial tier as `uint`.
        _tryTierButtonContent = _tryTierButtonProvider.GetContent(content => content.TierId == (uint) TrialTier);
        Trace.TraceInformation($"Can get custom try trial button content for alert {GetType().Name}: {_tryTierButtonContent.HasValue}");
        // Shown statistics go out only when the content has a button name or a trial opt-out URL,
        // and they go out on every read of this property.
        _tryTierButtonContent.If(content => _tryTierButtonHelper.HasButtonName(content) || _tryTierButtonHelper.HasTrialOptOutUrl(content)).Do(content => _tryTierButtonSender.SendSaasPromoAlertShownStatisticsAsync(content, FeatureId));
        return _tryTierButtonContent.Lift(content => content.Name).GetStringOrEmpty();
      }
    }

    public virtual ContextualPromoStatisticsVersion StatisticsVersion => ContextualPromoStatisticsVersion.V1;

    protected SaasFeaturePromoAlertViewModel(
      UcpService ucpService,
      IAlertContext alertContext,
      TrialTiersFeatureSaasPromoAlert alert,
      SaasFeaturesPromoStatisticsSink statisticsSink,
      ViewNavigator viewNavigator,
      PurchaseScenarioHolder purchaseScenarioHolder,
      ProductEnvironment productEnvironment,
      IPurchaseUrlProvider purchaseUrlProvider,
      IpmContentProvider<TryTierButton> tryTierButtonProvider,
      IpmContentProvider<UpgradeProtectionPage> upgradeProtectionPageProvider,
      ITryTierButtonStatisticsSender tryTierButtonSender,
      ITryTierButtonHelper tryTierButtonHelper,
      IRebrandingParameters rebrandingParameters,
      IPromotableTierProvider promotableTierProvider,
      OfferPricesViewModel offerPricesViewModel,
      ProductType productType)
    {
      // These four are only checked here; the alert's data is copied below and the two providers
      // are used only inside the price loader.
      Guard.ArgumentIsNotNull(alertContext);
      Guard.ArgumentIsNotNull(alert);
      Guard.ArgumentIsNotNull(upgradeProtectionPageProvider);
      Guard.ArgumentIsNotNull(purchaseUrlProvider);
      StatisticsSink = Guard.EnsureArgumentIsNotNull(statisticsSink);
      ViewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
      PurchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
      _ucpService = Guard.EnsureArgumentIsNotNull(ucpService);
      _productEnvironment = Guard.EnsureArgumentIsNotNull(productEnvironment);
      _tryTierButtonProvider = Guard.EnsureArgumentIsNotNull(tryTierButtonProvider);
      _tryTierButtonSender = Guard.EnsureArgumentIsNotNull(tryTierButtonSender);
      _tryTierButtonHelper = Guard.EnsureArgumentIsNotNull(tryTierButtonHelper);
      _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);
      IsFirstPromo = alert.isFirstPromo;
      _availableTrialTiers = alert.availableTrialTiers;
      _productType = productType;
      // A virtual call from the constructor: an override runs before the derived constructor body,
      // so it cannot rely on fields the subclass sets there.
      InitializeStatistics();
      OfferPricesViewModel = Guard.EnsureArgumentIsNotNull(offerPricesViewModel);
      // The loader returns an empty product list in four cases: a customized purchase action, a
      // non-default upgrade protection page, a product type for which `IsZennonix()` is true, or
      // offers that lack an allowed tier.
      OfferPricesViewModel.LoadOfferPrices(async service =>
      {
        IPurchaseAction purchaseAction = purchaseUrlProvider.GetPurchaseAction(new PurchaseActionParams
        {
          ActionType = default(PurchaseAction),
          ActionItem = GetType().Name
        });
        // Set before any early return, so the button type reflects the purchase action even when
        // no prices are shown.
        PriceButtonType = purchaseAction.GetType().ToPriceButtonCommandType();
        if (purchaseAction.IsCustomizedByCustomContent())
        {
          Tracer.TraceInformation("Found custom content for buy button");
          return Array.Empty<ProductModel>();
        }
        Option<UpgradeProtectionPage> upgradeProtectionPage = upgradeProtectionPageProvider.GetContent();
        if (upgradeProtectionPage.HasValue && !upgradeProtectionPageProvider.IsDefault(upgradeProtectionPage.Value))
        {
          Tracer.TraceInformation("Found custom content for UpgradeProtectionPage");
          return Array.Empty<ProductModel>();
        }
        if (_productType.IsZennonix())
          return Array.Empty<ProductModel>();
        // Prices are limited to the fixed trial tier and the tier the provider promotes; this list
        // does not follow the `TrialTier` override.
        PromotableTier[] allowedTiers =
        {
          (PromotableTier) KnownTiers.KisProduct_trial,
          promotableTierProvider.GetPromotableTier()
        };
        Trace.TraceInformation("Start loading price for promo alert");
        ProductModel[] products = await service.Value.GetDetailedOffersAsync();
        // Every allowed tier must appear in the offers. For example, offers for the trial tier and
        // tier X, with X promoted, return just those two tiers; if X is absent, nothing is
        // returned.
        if (allowedTiers.All(tier => products.Any(product => product.Tier == tier)))
          return products.Where(product => product.Tier.Value.In(allowedTiers)).ToArray();
        return Array.Empty<ProductModel>();
      });
      ShowTiersComparisonCommand = new AlertCommand(alertContext, () =>
      {
        Trace.TraceInformation($"Show tiers comparison from {GetType().Name}");
        AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent.ShowTiersComparisonButtonClicked);
        // The scenario type depends on `IsDetailsVisible` at click time, and the subclass hook can
        // add events before navigation.
        PurchaseScenario scenario = PurchaseScenarioHolder.CreateScenario(GetPurchaseScenarioType(ContextualPromotionStatisticsEvent.ShowTiersComparisonButtonClicked));
        FillPurchaseScenarioWithEvents(scenario);
        ViewNavigator.ShowExtendProtectionPromo(PurchaseScenarioHolder.CurrentScenario, new FeatureId?(FeatureId));
      });
      // The factory reads the virtual `TrialTier` at first evaluation, not at construction.
      _isTrialAvailable = new Lazy<bool>(() => IsTrialAvailableImpl((uint) TrialTier));
      // `CanExecute` reads the lazy value, so the first requery of the command may trigger the
      // availability checks.
      TryTrialCommand = new AlertCommand(alertContext, () => TryTrial(true), () => _isTrialAvailable.Value);
      _showDetailsCommand = new DelegateCommand(() =>
      {
        // Order matters: the click is recorded with source Alert, then the flag flips, so the
        // following `AlertShown` has source Details and goes to `AddEvent` rather than to
        // `StatisticsSink.AlertShown`.
        AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent.PromoDetailsButtonClicked);
        IsDetailsVisible = true;
        AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent.AlertShown);
      }, () => !IsDetailsVisible);
      _goBackFromDetailsCommand = new DelegateCommand(() =>
      {
        // Recorded while details are still visible, so the close event carries the Details source.
        AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent.ClosePromoButtonClicked);
        IsDetailsVisible = false;
      }, () => IsDetailsVisible);
      CloseCommand = new AlertCommand(alertContext, () =>
      {
        AlertTracer.TraceInformation($"Close promo alert from {GetType().Name}");
        // The close event is added before `FinalizeStatistics`, so it is part of the finished
        // statistics.
        AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent.ClosePromoButtonClicked);
        FinalizeStatistics();
      });
      // Fires while details are hidden, so it reaches `StatisticsSink.AlertShown` with
      // `IsFirstPromo`.
      OnLoadedCommand = new DelegateCommand(() => AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent.AlertShown));
    }

    protected virtual void InitializeStatistics() => StatisticsSink.Start();

    protected virtual void FinalizeStatistics() => StatisticsSink.Finish();

    protected virtual void AddFeatureUsageStatistics(
      ContextualPromotionStatisticsEvent ev)
    {
      // Events that are not contextual promotion events are dropped.
      if (!ev.IsContextualPromotionEvent())
        return;
      // Only `AlertShown` from the Alert source uses the dedicated sink call; every other event,
      // including `AlertShown` from Details, is added with the current source.
      if (ev == ContextualPromotionStatisticsEvent.AlertShown && GetPromoStatSource() == ContextualPromotionStatisticsSource.Alert)
      {
        StatisticsSink.AlertShown(FeatureId, IsFirstPromo);
      }
      else
      {
        this.StatisticsSink.AddEvent(new FeatureId?(this.FeatureId), this.GetPromoStatSource(), ev);
      }
    }

    /// <summary>
    /// Derived from `IsDetailsVisible`, so callers must read it before changing that flag.
    /// </summary>
    protected ContextualPromotionStatisticsSource GetPromoStatSource() => IsDetailsVisible ? ContextualPromotionStatisticsSource.Details : ContextualPromotionStatisticsSource.Alert;

    protected virtual string GetPurchaseScenarioType(
      ContextualPromotionStatisticsEvent ev)
    {
      // With details visible the tutorial scenario is used; otherwise the upgrade protection
      // scenario is used with its flag set to false.
      return IsDetailsVisible ? PurchaseScenarioTypes.GetPromoAlertTutorialButtonScenario(FeatureId) : PurchaseScenarioTypes.GetPromoAlertUpgradeProtectionButtonScenario(FeatureId, false);
    }

    /// <summary>
    /// Empty in the base; overrides can add events to the scenario that was just created, before
    /// the view navigates.
    /// </summary>
    protected virtual void FillPurchaseScenarioWithEvents(
      PurchaseScenario scenario)
    {
    }

    /// <summary>
    /// An override changes the tier used for the button content lookup, the availability check and
    /// trial activation.
    /// </summary>
    protected virtual KnownTiers TrialTier => KnownTiers.KisProduct_trial;

    private void TryTrial(bool sendStats)
    {
      Trace.TraceInformation($"Show request to activate trial for {TrialTier} tier from {GetType().Name}");
      // `TryTrialCommand` always passes true.
      if (sendStats)
        AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent.TryTrialButtonClicked);
      // Click statistics need content cached by an earlier read of `CustomTryTrialButtonName`,
      // with a name or opt-out URL.
      _tryTierButtonContent.If(content => _tryTierButtonHelper.HasButtonName(content) || _tryTierButtonHelper.HasTrialOptOutUrl(content)).Do(content => _tryTierButtonSender.SendSaasPromoAlertClickStatisticsAsync(content, FeatureId));
      PurchaseScenario scenario = PurchaseScenarioHolder.CreateScenario(GetPurchaseScenarioType(ContextualPromotionStatisticsEvent.TryTrialButtonClicked));
      FillPurchaseScenarioWithEvents(scenario);
      ViewNavigator.ShowSellScreenAndTryTrial(PurchaseScenarioHolder.CurrentScenario, (uint) TrialTier, new FeatureId?(FeatureId));
    }

    /// <summary>
    /// Checks run in order: hidden promo features, then the environment option, then UCP
    /// registration. An unregistered product gets true whatever the tier list holds; a registered
    /// one needs the tier in the alert's list. For example, tier 5 with list [3, 5] gives true, and
    /// a null list gives false.
    /// </summary>
    private bool IsTrialAvailableImpl(uint tier)
    {
      Trace.TraceInformation($"Checking trial availability for tier {tier}");
      if (_rebrandingParameters.ShouldHidePromoFeatures)
      {
        Trace.TraceInformation("Trial not available due to hide promo features");
        return false;
      }
      if (!_productEnvironment.IsShowActivateTrialEnabled)
      {
        Trace.TraceInformation("Trial not available due to env option");
        return false;
      }
      if (!_ucpService.UcpConnectionStatus.IsRegistered())
      {
        Trace.TraceInformation("Trial available due to product not registered in ucp");
        return true;
      }
      Trace.TraceInformation($"Available Trial tiers: {_availableTrialTiers.Dump()}");
      IExtendedList<uint> availableTrialTiers = _availableTrialTiers;
      return availableTrialTiers != null && availableTrialTiers.Contains(tier);
    }
  }
}
