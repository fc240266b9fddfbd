/*
 * Base view model for privacy protection feature tiles. It wires the settings, primary and
 * secondary button commands to virtual actions that subclasses override, and derives display tags
 * from the tile name. The primary command depends on promo state: in promo it sends the user to an
 * extend-protection promo instead of running the action. Subclasses report user-initiated enabling
 * through RaiseComponentEnabledByInput and forward IsEnabled changes to OnEnabledChanged. When
 * both line up, an enable popup opens and a debouncer with a ten-second delay closes it.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.ViewModel
{
    using System;
    using System.Windows.Input;
    using System.Windows.Threading;
    using NorveVia.Kis.UI.Common.Services.Purchase;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Feature.Interfaces;
    using NorveVia.Kis.UI.Services.Tile;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.Shell.ViewModel;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Framework.Threading.Throttlers;
    using NorveVia.UI.Framework.UiKit.Interactivity;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

    public abstract class PrivacyProtectionTileViewModelBase : TileViewModelBase
    {
        /// <summary>
        /// Debouncer created with a 10-second delay that calls CloseEnablePopup;
        /// OnComponentEnabledByInput triggers it each time the popup opens.
        /// </summary>
        private readonly IDeferredAction _isEnablePopupOpenDebouncer;

        /// <summary>
        /// Set when user input turned the component on, and cleared on the next IsEnabled change,
        /// so only that very next change can open the popup.
        /// </summary>
        private bool _isComponentEnabledByInput;

        protected PrivacyProtectionTileViewModelBase(
            PrivacyProtectionSectionKind sectionKind,
            FeatureId featureId,
            FeatureCardTileType tileType,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            ViewNavigator viewNavigator,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductUrlProvider urlProvider)
            : base(featureId, tileType, nameof(PrivacyProtection), tileVisibilityProviderFactory, promoModeSelector, productFeaturesProvider, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
        {
            ViewNavigator = viewNavigator.EnsureArgumentIsNotNull();
            PrivacyProtectionSectionKind = sectionKind;
            SettingsCommand = new DelegateCommand(ShowSettings);
            // The command is chosen here from the promo state at construction. The method is
            // protected, so a subclass can call it again if that state changes later.
            CalculatePrimaryButtonCommand();
            SecondaryButtonCommand = new NavigateCommand(SecondaryButtonAction, IsSecondaryButtonActionExternal);

            _isEnablePopupOpenDebouncer = DeferredActionFactory.CreateDebouncerOnUi(CloseEnablePopup, TimeSpan.FromSeconds(10));
        }

        /// <summary>
        /// Shown as blocked only when the feature has no promo mode. In promo modes a blocked feature does
        /// not block the tile.
        /// </summary>
        public override bool IsBlocked => PromoMode == FeaturePromoMode.None && Feature.IsBlocked;

        public PrivacyProtectionSectionKind PrivacyProtectionSectionKind { get; }

        /// <summary>
        /// Every tag property below defaults to TileName through this one, so overriding TileTag
        /// renames them all, except HelpTitleTag, which follows TileTitleTag.
        /// </summary>
        public virtual string TileTag => TileName;

        public virtual string TileIconTag => TileTag;

        public virtual string TileTitleTag => TileTag;

        public virtual string TileSubtitleTag => TileTag;

        public virtual string TileContentTag => TileTag;

        public virtual string TilePrimaryButtonContentTag => TileTag;

        public virtual string TileSecondaryButtonContentTag => TileTag;

        public virtual string TileAdditionalContentTag => TileTag;

        public virtual string TileFooterContentTag => TileTag;

        public virtual string ExtraButtonIconTag => TileTag;

        public virtual string HelpId => string.Empty;

        public virtual string HelpTitleTag => TileTitleTag;

        public virtual string HelpSubtitleTag => TileTag;

        public virtual string HelpDescriptionTag => TileTag;

        public ICommand SettingsCommand { get; }

        public ICommand PrimaryButtonCommand { get; private set; }

        public ICommand SecondaryButtonCommand { get; }

        public virtual bool IsPrimaryButtonVisible { get; protected set; } = true;

        public virtual bool IsPrimaryButtonEnabled { get; protected set; } = true;

        public virtual bool IsSecondaryButtonVisible { get; protected set; } = false;

        public virtual bool IsEnabled { get; set; }

        public bool IsEnablePopupOpen { get; set; } = false;

        public virtual ConfirmationRequest ConfirmationRequest { get; }

        protected ViewNavigator ViewNavigator { get; }

        /// <summary>
        /// These three actions fail through Guard when a subclass that wires the matching button
        /// does not override them.
        /// </summary>
        protected virtual void ShowSettings() => Guard.Fail("{0} does not implement {1}", GetType(), nameof(ShowSettings));

        protected virtual void PrimaryButtonAction() => Guard.Fail("{0} does not implement {1}", GetType(), nameof(PrimaryButtonAction));

        protected virtual void SecondaryButtonAction() => Guard.Fail("{0} does not implement {1}", GetType(), nameof(SecondaryButtonAction));

        protected virtual bool IsSecondaryButtonActionExternal() => false;

        protected void RaiseComponentEnabledByInput()
        {
            Tracer.TraceInformation("Component enabled by Input, wait for approval");
            _isComponentEnabledByInput = true;
        }

        /// <summary>
        /// Example: input turns the switch on and RaiseComponentEnabledByInput sets the flag. If
        /// the state then reports IsEnabled true, the popup opens. If it reports false, no popup
        /// opens and the flag is still cleared, so a later unrelated change cannot open it.
        /// </summary>
        protected void OnEnabledChanged()
        {
            Tracer.TraceInformation($"Component enabled changed, enabled = {IsEnabled}");

            if (_isComponentEnabledByInput && IsEnabled)
            {
                Tracer.TraceInformation("Raise component enabled confirmation");
                OnComponentEnabledByInput();
            }

            _isComponentEnabledByInput = false;
        }

        protected void CalculatePrimaryButtonCommand()
        {
            // In promo state the command ignores IsPrimaryButtonEnabled and opens the promo with a
            // purchase scenario; otherwise it runs PrimaryButtonAction, gated by
            // IsPrimaryButtonEnabled.
            PrimaryButtonCommand = IsInPromoState ?
                new DelegateCommand(() => ViewNavigator.ShowExtendProtectionPromo(CreatePurchaseScenarioForPrimaryCommand())) :
                new DelegateCommand(PrimaryButtonAction, () => IsPrimaryButtonEnabled);
        }

        private void OnComponentEnabledByInput()
        {
            // IsEnablePopupOpen is an auto-property, so the change is announced explicitly for
            // bindings.
            IsEnablePopupOpen = true;
            RaisePropertyChanged(nameof(IsEnablePopupOpen));
            _isEnablePopupOpenDebouncer.Execute();
        }

        private void CloseEnablePopup()
        {
            IsEnablePopupOpen = false;
            RaisePropertyChanged(nameof(IsEnablePopupOpen));
        }
    }
}
