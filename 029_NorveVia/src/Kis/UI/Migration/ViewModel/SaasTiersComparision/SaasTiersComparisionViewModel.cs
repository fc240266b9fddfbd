/*
 * Builds a tier comparison page. For every PromoFeature enum member it lists the feature's
 * availability in the free, personal and family tiers, and it gives each feature a command that
 * opens a promo notification. Trial commands raise a confirmation request whose callback starts
 * SAAS activation for the chosen tier. While the page is shown, a purchase scenario is loaded from
 * the navigation context and tagged, and leaving the page releases it. The feature collections are
 * filled once, in the constructor.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using Prism.Regions;
using NorveVia.Kis.UI.Activation.TrySaas.Services;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Migration.ViewModel.SaasTiersComparision
{
    public class SaasTiersComparisionViewModel : BaseViewModel, ISaasTiersComparisionViewModel, IActivationAware, INavigationAware
    {
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("FreeTier");

        /// <summary>
        /// Holds every member of the enum in the order EnumOperations returns them. It drives all
        /// three availability lists and Features, so each list has one entry per member, in the
        /// same order.
        /// </summary>
        private static readonly PromoFeature[] PromoFeatures = EnumOperations.GetMembers<PromoFeature>().ToArray();

        protected readonly TrialOrFreeSaasActivationLauncher SaasActivationLauncher;

        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;

        private readonly ViewNavigator _viewNavigator;

        public SaasTiersComparisionViewModel(
            ViewNavigator viewNavigator,
            PurchaseCommandExecuter purchaseCommandExecuter,
            TrialOrFreeSaasActivationLauncher saasActivationLauncher,
            PurchaseScenarioHolder purchaseScenarioHolder,
            LicenseNotificationsDispatcher licenseNotificationsDispatcher)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(purchaseCommandExecuter, nameof(purchaseCommandExecuter));
            Guard.ArgumentIsNotNull(saasActivationLauncher, nameof(saasActivationLauncher));
            Guard.ArgumentIsNotNull(licenseNotificationsDispatcher, nameof(licenseNotificationsDispatcher));
            Guard.ArgumentIsNotNull(purchaseScenarioHolder, nameof(purchaseScenarioHolder));

            _viewNavigator = viewNavigator;
            SaasActivationLauncher = saasActivationLauncher;
            _purchaseScenarioHolder = purchaseScenarioHolder;

            InitFeatures();
            InitCommands(purchaseCommandExecuter);
        }


        public ObservableCollection<SaasFeatureViewModel> Features { get; private set; }

        public ObservableCollection<PromoFeatureAvailabilty> FreeTierFeaturesAvailability { get; private set; }

        public ObservableCollection<PromoFeatureAvailabilty> PersonalTierFeaturesAvailability { get; private set; }

        public ObservableCollection<PromoFeatureAvailabilty> FamilyTierFeaturesAvailability { get; private set; }

        public ICommand BuyPersonalTierCommand { get; private set; }

        public ICommand TryPersonalTierCommand { get; private set; }

        public ICommand BuyFamilyTierCommand { get; private set; }

        public ICommand TryFamilyTierCommand { get; private set; }

        public bool IsFamilyTrialAvailable => SaasActivationLauncher.IsFamilyTrialAvailable;

        public bool IsPersonalTrialAvailable => SaasActivationLauncher.IsPersonalTrialAvailable;


        public InteractionRequest PromoRequest { get; } = new();

        public InteractionRequest TrialPeriodExpiredRequest { get; } = new();

        public ConfirmationRequest<SaasTryTrialRequestViewModel> TryTrialRequest { get; } = new();


        /// <summary>
        /// Loads the scenario from the navigation parameters and tags it with this page's name.
        /// OnNavigatedFrom releases it, so each arrival pairs with one release.
        /// </summary>
        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder
                .LoadScenario(navigationContext)
                .AddViewTag("SaasTiersComparisonPage");
        }

        public virtual bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.ReleaseScenario();
        }


        public void Activate()
        {
        }

        public void Deactivate()
        {
        }


        /// <summary>
        /// A new request view model is built on every call. The callback given to Raise captures
        /// the same tier, so activation starts for the tier the user was asked about.
        /// </summary>
        protected virtual void RaiseTryTrialRequest(Platform.NativeInterop.Eka.Bl.RequestTier tier)
        {
            SaasTryTrialRequestViewModel vm = new(tier);
            TryTrialRequest.Raise(vm,
                () =>
                {
                    SaasActivationLauncher.StartActivation(tier);
                });
        }

        /// <summary>
        /// Queues the action on the UI dispatcher at ContextIdle priority. It therefore runs after
        /// pending higher-priority dispatcher work, such as input and rendering, and never inside
        /// the caller.
        /// </summary>
        protected static void ShowUserConfirmation(Action confirmationAction)
        {
            Executers.InUiAsync(confirmationAction, DispatcherPriority.ContextIdle);
        }


        private void TryTrial(Platform.NativeInterop.Eka.Bl.RequestTier tier)
        {
            RaiseTryTrialRequest(tier);
        }


        /// <summary>
        /// Any enum member without an arm here throws UnexpectedValueException. Because
        /// PromoFeatures holds every member, adding a member without extending this switch makes
        /// the constructor fail. Example: Vpn maps to Available, PasswordManager to Limited and
        /// SafeMoney to Unavailable.
        /// </summary>
        private static FeatureAvailability GetFreeTierAvailability(PromoFeature feature) => feature switch
        {
            PromoFeature.FileAntiVirus => FeatureAvailability.Available,
            PromoFeature.AdaptiveSecurity => FeatureAvailability.Limited,
            PromoFeature.PasswordManager => FeatureAvailability.Limited,
            PromoFeature.Vpn => FeatureAvailability.Available,
            PromoFeature.PrivacyProtection => FeatureAvailability.Unavailable,
            PromoFeature.SafeMoney => FeatureAvailability.Unavailable,
            PromoFeature.WiFiProtection => FeatureAvailability.Unavailable,
            PromoFeature.FamilySharing => FeatureAvailability.Unavailable,
            PromoFeature.SafeKids => FeatureAvailability.Unavailable,
            _ => throw new UnexpectedValueException(feature)
        };
        /// <summary>
        /// Compared with the free tier, AdaptiveSecurity, PasswordManager, PrivacyProtection,
        /// SafeMoney and WiFiProtection become Available, and only FamilySharing and SafeKids stay
        /// Unavailable. Unlisted members throw here in the same way.
        /// </summary>
        private static FeatureAvailability GetPersonalTierAvailability(PromoFeature feature) => feature switch
        {
            PromoFeature.FileAntiVirus => FeatureAvailability.Available,
            PromoFeature.AdaptiveSecurity => FeatureAvailability.Available,
            PromoFeature.PasswordManager => FeatureAvailability.Available,
            PromoFeature.Vpn => FeatureAvailability.Available,
            PromoFeature.PrivacyProtection => FeatureAvailability.Available,
            PromoFeature.SafeMoney => FeatureAvailability.Available,
            PromoFeature.WiFiProtection => FeatureAvailability.Available,
            PromoFeature.FamilySharing => FeatureAvailability.Unavailable,
            PromoFeature.SafeKids => FeatureAvailability.Unavailable,
            _ => throw new UnexpectedValueException(feature)
        };
        /// <summary>
        /// Takes no feature because the family tier marks every feature Available, so this one can
        /// never throw.
        /// </summary>
        private static FeatureAvailability GetFamilyTierAvailability() => FeatureAvailability.Available;

        private void InitCommands(PurchaseCommandExecuter purchaseCommandExecuter)
        {
            // CanExecute reads the launcher's trial flag live on each query, so the command is
            // disabled while no personal trial is available. The family command below works the
            // same way.
            TryPersonalTierCommand = new DelegateCommand(
                () => TryTrial(Platform.NativeInterop.Eka.Bl.RequestTier.Personal),
                () => IsPersonalTrialAvailable);

            TryFamilyTierCommand = new DelegateCommand(
                () => TryTrial(Platform.NativeInterop.Eka.Bl.RequestTier.Family),
                () => IsFamilyTrialAvailable);
        }

        private void InitFeatures()
        {
            FreeTierFeaturesAvailability =
                new ObservableCollection<PromoFeatureAvailabilty>(PromoFeatures.Select(p => new PromoFeatureAvailabilty(p, GetFreeTierAvailability(p))));
            PersonalTierFeaturesAvailability =
                new ObservableCollection<PromoFeatureAvailabilty>(PromoFeatures.Select(p => new PromoFeatureAvailabilty(p, GetPersonalTierAvailability(p))));
            FamilyTierFeaturesAvailability =
                new ObservableCollection<PromoFeatureAvailabilty>(PromoFeatures.Select(p => new PromoFeatureAvailabilty(p, GetFamilyTierAvailability())));
            Features = new ObservableCollection<SaasFeatureViewModel>(PromoFeatures.Select(
                f => new SaasFeatureViewModel(f, CreateCommand(f))));
        }

        /// <summary>
        /// Each feature gets its own command that captures that feature. When run, it logs the
        /// feature and builds a notification from the navigator, the clicked feature as the
        /// starting one, a map of every feature to its free-tier availability, and the full feature
        /// list. Example: clicking Vpn starts at Vpn, with Vpn mapped to Available and SafeKids to
        /// Unavailable. The map is rebuilt on every run.
        /// </summary>
        private ICommand CreateCommand(PromoFeature feature)
        {
            return new DelegateCommand(() =>
            {
                Trace.TraceInformation(
                    $"Show carousel notification started with {feature}");
                PromoNotificationViewModel notification =
                    new(_viewNavigator,
                        feature,
                        PromoFeatures.ToDictionary(f => f, GetFreeTierAvailability),
                        PromoFeatures);
                PromoRequest.Raise(notification);
            });
        }
    }
}
