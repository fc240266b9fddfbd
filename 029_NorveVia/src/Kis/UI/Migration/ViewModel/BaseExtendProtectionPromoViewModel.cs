/*
 * View models for a banner that offers to extend protection, shown only for a free product version
 * unless rebranding hides promo features. The base class works out that visibility lazily and
 * caches it. The cache is cleared whenever the rebranding parameters raise Changed. Its command
 * opens the extend-protection promo through the view navigator with a purchase scenario for the
 * promo type. The aggregated subclass switches the banner mode between All and OnlyProtection. The
 * specific-feature subclass loads and releases the holder's current scenario on Prism navigation,
 * and may retag that scenario before opening the promo.
 */
namespace NorveVia.Kis.UI.Migration.ViewModel
{
    using NorveVia.Kis.UI.Common.Services.Purchase;
    using NorveVia.Kis.UI.Services.Purchase;
    using NorveVia.Kis.UI.Services.Rebranding;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.SellScreen.ViewModel;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.Extensions;
    using NorveVia.Platform.UI.Shell.Services.Purchase;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using Prism.Regions;
    using System;
    using System.Windows.Input;

    [UiEventStatistics]
    public abstract class BaseExtendProtectionPromoViewModel : BaseViewModel
    {
        private BannerMode _mode;
        /// <summary>
        /// Null means not yet computed or invalidated; the next read of IsPromoVisible recomputes
        /// it.
        /// </summary>
        private bool? _isPromoVisibleCached;
        private readonly ProductType _productType;
        private readonly IRebrandingParameters _rebrandingParameters;

        public BaseExtendProtectionPromoViewModel(
            ExtendProtectionPromoType type,
            BannerMode bannerMode,
            ProductType productType,
            IViewNavigator viewNavigator,
            IRebrandingParameters rebrandingParameters,
            PurchaseScenarioHolder purchaseScenarioHolder)
        {
            // Both arguments are only captured by the command lambda below, so checking here makes
            // a null fail at construction rather than on first click.
            Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(purchaseScenarioHolder, null, nameof(purchaseScenarioHolder));

            _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters, null, nameof(rebrandingParameters));
            // The handler is wrapped, and an unsubscribe callback is passed so the wrapper can
            // remove itself from Changed.
            Subscribe(rebrandingParameters);

            _productType = productType;
            Type = type;
            Mode = bannerMode;
            // A fresh scenario is built from the holder and Type each time the command runs, not
            // once at construction.
            ExtendProtectionCommand = new DelegateCommand(() => viewNavigator.ShowExtendProtectionPromo(CreatePurchaseScenario()));

            PurchaseScenario CreatePurchaseScenario() => 
                PurchaseScenarioTypes.CreateExtendProtectionScenarioForPromo(purchaseScenarioHolder, Type);
        }

        public BannerMode Mode
        {
            get => _mode;

            protected set => SetProperty(ref _mode, value);
        }

        public ExtendProtectionPromoType Type { get; }

        public bool IsPromoVisible
        {
            get
            {
                // For a free version with ShouldHidePromoFeatures false, the first read stores
                // true, and later reads return it until rebranding changes.
                if (_isPromoVisibleCached == null)
                {
                    _isPromoVisibleCached = GetIsPromoVisible();
                }

                return _isPromoVisibleCached.Value;
            }
        }

        [UiEventEnumProperty("Type")]
        public virtual ICommand ExtendProtectionCommand { get; }

        private void OnRebrandingParametersChanged(object sender, EventArgs e)
        {
            // The cache is cleared before the notification so that bindings re-reading
            // IsPromoVisible get a recomputed value.
            _isPromoVisibleCached = null;
            RaisePropertyChanged(nameof(IsPromoVisible));
        }

        private void Subscribe(IRebrandingParameters rebrandingParameters) => 
            rebrandingParameters.Changed += WeakEventHandler.Wrap<EventHandler<EventArgs>>(OnRebrandingParametersChanged, eh => rebrandingParameters.Changed -= eh);

        /// <summary>
        /// Both conditions must hold; a paid version never shows the promo, whatever the rebranding
        /// flag says.
        /// </summary>
        private bool GetIsPromoVisible() => 
            _productType.IsFreeVersion() && !_rebrandingParameters.ShouldHidePromoFeatures;
    }

    public sealed class ExtendProtectionPromoAggregatedViewModel : BaseExtendProtectionPromoViewModel
    {
        private bool _isAllTilesInPromo;

        public ExtendProtectionPromoAggregatedViewModel(
            ExtendProtectionPromoType type,
            ProductType productType,
            IViewNavigator viewNavigator,
            IRebrandingParameters rebrandingParameters,
            PurchaseScenarioHolder purchaseScenarioHolder) 
            : base(type, BannerMode.All, productType, viewNavigator, rebrandingParameters, purchaseScenarioHolder)
        {
            // Mode stays All from the base constructor even when this starts false, and changes
            // only once the setter receives a different value.
            _isAllTilesInPromo = IsPromoVisible;
        }

        public bool IsAllTilesInPromoMode
        {
            get => _isAllTilesInPromo;

            set 
            {
                // An unchanged value leaves Mode alone and raises no notification.
                if (_isAllTilesInPromo != value)
                {
                    _isAllTilesInPromo = value;
                    // Setting true gives BannerMode.All and setting false gives
                    // BannerMode.OnlyProtection.
                    Mode = _isAllTilesInPromo ? BannerMode.All : BannerMode.OnlyProtection;
                    RaisePropertyChanged(nameof(IsAllTilesInPromoMode));
                }
            }
        }
    }

    public sealed class ExtendProtectionPromoSpecificFeatureViewModel : BaseExtendProtectionPromoViewModel, INavigationAware
    {
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;

        public ExtendProtectionPromoSpecificFeatureViewModel(
            ExtendProtectionPromoType type,
            ProductType productType,
            IViewNavigator viewNavigator,
            IRebrandingParameters rebrandingParameters,
            PurchaseScenarioHolder purchaseScenarioHolder) 
            : base(type, BannerMode.SpecificFeature, productType, viewNavigator, rebrandingParameters, purchaseScenarioHolder)
        {
            // Stored because, unlike the base command, this command works on the holder's
            // CurrentScenario at click time.
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder, null, nameof(purchaseScenarioHolder));

            ExtendProtectionCommand = new DelegateCommand(() =>
            {
                // The scenario type is rewritten only when the current scenario holds the balloon
                // tag for this Type; otherwise it is passed on unchanged.
                if (_purchaseScenarioHolder.CurrentScenario.ContainsEvent(PurchaseScenarioTagConverter.GetBalloonScenarioTag(Type)))
                {
                    _purchaseScenarioHolder.CurrentScenario.SetScenarioType(GetScenarioType());
                }

                viewNavigator.ShowExtendProtectionPromo(_purchaseScenarioHolder.CurrentScenario);
            });
        }

        [UiEventEnumProperty("Type")]
        public override ICommand ExtendProtectionCommand { get; }

        /// <summary>
        /// Loads the scenario from the navigation context, which the command then reads through
        /// CurrentScenario until OnNavigatedFrom releases it.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext) => 
            _purchaseScenarioHolder.LoadScenario(navigationContext);

        /// <summary>
        /// Returning true lets the region reuse this instance for any navigation request.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext) => 
            _purchaseScenarioHolder.ReleaseScenario();
        
        /// <summary>
        /// PcSpeedUp, FilesCleaner and FreeUpSpace share one string; any other Type throws, which
        /// the command reaches only when the balloon tag matched.
        /// </summary>
        private string GetScenarioType() => Type switch
        {
            ExtendProtectionPromoType.PcSpeedUp or ExtendProtectionPromoType.FilesCleaner or ExtendProtectionPromoType.FreeUpSpace => "PCSpeedUpPromoAlertHowItWorksButtonUpgrade",
            ExtendProtectionPromoType.LargeFiles => "LargeFilesPromoAlertHowItWorksButtonUpgrade",
            ExtendProtectionPromoType.Duplicates => "DuplicatesPromoAlertHowItWorksButtonUpgrade",
            ExtendProtectionPromoType.PrivacyCleaner => "PrivacyCleanerPromoAlertHowItWorksButtonUpgrade",
            _ => throw new UnexpectedValueException(Type),
        };
    }
}
