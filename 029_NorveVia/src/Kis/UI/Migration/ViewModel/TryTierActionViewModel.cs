/*
 * Backs a try-trial action for the Premium tier, showing the button only for free product versions
 * whose rebranding does not hide promo features and whose sell screen service reports a Premium
 * trial as available. OnNavigatedTo subscribes to main-window renavigation, and OnNavigatedFrom
 * releases the purchase scenario and unsubscribes. Each renavigation loads the purchase scenario
 * from the navigation context and recomputes the allowed flag. If the flag is set, it refreshes
 * trial license info asynchronously and then notifies bindings and the command on the UI thread.
 * Running the command may retag the current scenario and then navigates to the sell screen with a
 * trial request. The command relies on a scenario having been loaded by an earlier renavigation.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.SellScreen.Models;
using NorveVia.Kis.UI.SellScreen.Service;
using NorveVia.Kis.UI.SellScreen.ViewModel;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;

namespace NorveVia.Kis.UI.Migration.ViewModel
{
    [UiEventStatistics(Send = Send.True)]
    public sealed class TryTierActionViewModel : BaseViewModel, INavigationAware, ICommandTechnicalIdModifier
    {
        /// <summary>
        /// The trial tier is fixed to Premium, and every sell screen and navigator call receives it
        /// cast to uint.
        /// </summary>
        private readonly KnownTiers _trialTier = KnownTiers.Premium;
        private readonly ExtendProtectionPromoType _promoType;
        private readonly FeatureId _featureId;
        private readonly ViewNavigator _viewNavigator;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly Lazy<SellScreenService> _sellScreenService;
        private readonly MainWindowRenavigationService _mainWindowRenavigationService;
        private readonly IRebrandingParameters _rebrandingParameters;
        private readonly ProductType _productType;
        private readonly DelegateCommand _tryTierCommand;
        /// <summary>
        /// Starts false, so the trial stays unavailable until the first renavigation sets this
        /// flag.
        /// </summary>
        private bool _isTrialRequestAllowed;

        public TryTierActionViewModel(
            FeatureId featureId,
            ExtendProtectionPromoType promoType,
            ProductType productType,
            ViewNavigator viewNavigator,
            PurchaseScenarioHolder purchaseScenarioHolder,
            Lazy<SellScreenService> sellScreenService,
            MainWindowRenavigationService mainWindowRenavigationService,
            IRebrandingParameters rebrandingParameters)
        {
            _featureId = featureId;
            _promoType = promoType;
            _productType = productType;
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
            _purchaseScenarioHolder = purchaseScenarioHolder.EnsureArgumentIsNotNull(nameof(purchaseScenarioHolder));
            _sellScreenService = sellScreenService.EnsureArgumentIsNotNull(nameof(sellScreenService));
            _mainWindowRenavigationService = mainWindowRenavigationService.EnsureArgumentIsNotNull(nameof(mainWindowRenavigationService));
            _rebrandingParameters = rebrandingParameters.EnsureArgumentIsNotNull(nameof(rebrandingParameters));
            // The command's can-execute reads IsTrialAvailable, and OnRenavigation calls
            // RaiseCanExecuteChanged after each license refresh so bound buttons query it again.
            _tryTierCommand = new DelegateCommand(TryTrial, () => IsTrialAvailable);
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, the lazy sell screen service is not created or
        /// queried while the flag is false.
        /// </summary>
        public bool IsTrialAvailable => _isTrialRequestAllowed && _sellScreenService.Value.IsTrialAvailable((uint)_trialTier);

        public ICommand TryTrialCommand => _tryTierCommand;

        public string CustomTryTrialButtonName
        {
            get
            {
                var tryTierButton = _sellScreenService.Value.GetTryTierButtonContent((uint)_trialTier);
                // Lift projects the optional button content to its Name, and GetStringOrEmpty
                // turns the result into a plain string for binding.
                return tryTierButton.Lift(content => content.Name).GetStringOrEmpty();
            }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // This subscription is paired with the unsubscribe in OnNavigatedFrom, so renavigation
            // is handled only while this view is the navigation target.
            _mainWindowRenavigationService.RenavigationEvent += OnRenavigation;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // This releases the scenario that OnRenavigation loaded, before the event handler is
            // removed.
            _purchaseScenarioHolder.ReleaseScenario();
            _mainWindowRenavigationService.RenavigationEvent -= OnRenavigation;
        }

        public void OnRenavigation(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.LoadScenario(navigationContext);

            // When the request is not allowed, the license refresh and all notifications are
            // skipped.
            if (!UpdateIsTrialRequestAllowed()) return;
            _sellScreenService.Value.UpdateTrialLicenseInfoAsync()
                .ContinueOnUi(() =>
                {
                    // Both the property names and the command state are refreshed together because
                    // IsTrialAvailable feeds both the binding and the command's can-execute.
                    RaisePropertyChanged(nameof(IsTrialAvailable), nameof(CustomTryTrialButtonName));
                    _tryTierCommand.RaiseCanExecuteChanged();
                });
        }

        public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            builder.AppendEnum(_promoType);
        }

        private bool UpdateIsTrialRequestAllowed()
        {
            _isTrialRequestAllowed = IsTrialRequestAllowed();
            return _isTrialRequestAllowed;
        }

        private void TryTrial()
        {
            Trace.TraceInformation($"Show request to activate trial for {_trialTier} tier from {GetType().Name}");

            // The scenario type is overwritten only when the scenario already carries this promo
            // type's balloon tag. Otherwise the scenario is passed on unchanged.
            if (_purchaseScenarioHolder.CurrentScenario.ContainsEvent(PurchaseScenarioTagConverter.GetBalloonScenarioTag(_promoType)))
            {
                _purchaseScenarioHolder.CurrentScenario.SetScenarioType(GetScenarioType());
            }

            _viewNavigator.ShowSellScreenAndTryTrial(_purchaseScenarioHolder.CurrentScenario, (uint)_trialTier, _featureId);
        }

        private string GetScenarioType()
        {
            // For example, DuplicatesReskin maps to
            // "DuplicatesPromoAlertHowItWorksButtonTryTrial", and FoldersReskin, ForFind and
            // FilesReskin all share the PCSpeedUp value. Any other type throws
            // UnexpectedValueException, but this method is reached only from the balloon-tag
            // branch of TryTrial.
            return _promoType switch
            {
                ExtendProtectionPromoType.FoldersReskin or
                    ExtendProtectionPromoType.ForFind or
                    ExtendProtectionPromoType.FilesReskin => "PCSpeedUpPromoAlertHowItWorksButtonTryTrial",
                ExtendProtectionPromoType.LargeFilesReskin => "LargeFilesPromoAlertHowItWorksButtonTryTrial",
                ExtendProtectionPromoType.DuplicatesReskin => "DuplicatesPromoAlertHowItWorksButtonTryTrial",
                ExtendProtectionPromoType.PrivacyCleaner => "PrivacyCleanerPromoAlertHowItWorksButtonTryTrial",
                _ => throw new UnexpectedValueException(_promoType)
            };
        }

        private bool IsTrialRequestAllowed()
        {
            // A non-free product returns false before rebranding is checked, so the trace message
            // below is written only when the product is free and promo features are hidden.
            if (!_productType.IsFreeVersion())
            {
                return false;
            }

            if (_rebrandingParameters.ShouldHidePromoFeatures)
            {
                Trace.TraceInformation("Trial button not available due to hide promo features");
                return false;
            }

            return true;
        }
    }
}
