/*
 * View model for the result page of a phone number leak check. It reads a PhoneNumberOverview from
 * the region navigation parameters and fills Breaches on the UI thread, new breaches first and
 * then old ones. It also drives a footer whose mode comes from the feature setting, a short-lived
 * "just enabled" flag, the storage limit and whether regular checking is on for this number.
 * Commands turn the feature on, switch regular checking on or off through the storage service, and
 * open a link. Activate subscribes to setting changes and Deactivate unsubscribes, so the two
 * calls should be paired.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.Kis.UI.CompromisedAccounts.CommonPremiumCheck;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Event.Navigations;
using NorveVia.Kis.UI.WhoCalls.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using Prism.Regions;
using UiGuard = NorveVia.UI.Framework.Guards.Guard;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    [UiEventStatistics]
    public class CompromisedPhoneNumberResultViewModel : BaseViewModel, IRegionMemberHistoryLifetime, INavigationAware, IActivationAware, IUiEventModifierForShown
    {
        /// <summary>
        /// Key passed to ExtractParameter in the constructor. Navigation to this view must supply a
        /// PhoneNumberOverview under this key, because the constructor dereferences it without a
        /// null check.
        /// </summary>
        public const string PhoneNumberOverviewParameter = "PhoneNumberOverviewParameter";

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedPhoneNumber");

        /// <summary>
        /// True for a few seconds after regular checking is switched on. While true, the footer
        /// shows RegularCheckJustEnabled and disabling is blocked.
        /// </summary>
        private bool _isRegularCheckJustEnabled;
        /// <summary>
        /// Starts true only when the overview's check group is PWs_Premium. It is changed later by
        /// the enable and disable commands.
        /// </summary>
        private bool _isRegularCheckEnabled;
        /// <summary>
        /// Starts from the storage service and is updated by EnableRegularCheck from the
        /// limitedByCount result.
        /// </summary>
        private bool _isStorageLimitExceeded;
        
        private readonly IDeferredAction _regularCheckJustEnabledAction;
        /// <summary>
        /// Wait used by _regularCheckJustEnabledAction before it sets IsRegularCheckJustEnabled
        /// back to false.
        /// </summary>
        private readonly TimeSpan _regularCheckJustEnabledDuration = TimeSpan.FromSeconds(3);

        private readonly PhoneNumberOverview                                 _phoneNumberOverview;
        private readonly CompromisedPhoneNumbersSettings                     _settings;
        private readonly ISettingsApplier                                    _settingsApplier;
        private readonly ProductUrlProvider                                  _productUrlProvider;
        private readonly ICompromisedPhoneNumberStorageService               _storageService;
        private readonly CompromisedPhoneNumberCheckViewNavigationAware      _navigationAware;

        public CompromisedPhoneNumberResultViewModel(ISettingsManager settingsManager,
                                                     ISettingsApplier settingsApplier,
                                                     ProductUrlProvider productUrlProvider,
                                                     PhoneNumberBreachFactory breachFactory,
                                                     ICompromisedPhoneNumberStorageService storageService,
                                                     CompromisedPhoneNumberCheckViewNavigationAware navigationAware,
                                                     RegionContextParametersRetriever parameters,
                                                     Func<WhoCallsPromoNotificationViewModel> whoCallsPromoNotificationFactory)
        {
            UiGuard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            UiGuard.ArgumentIsNotNull(breachFactory, null, nameof(breachFactory));
            UiGuard.ArgumentIsNotNull(parameters, null, nameof(parameters));
            UiGuard.ArgumentIsNotNull(whoCallsPromoNotificationFactory, null, nameof(whoCallsPromoNotificationFactory));

            _settingsApplier = UiGuard.EnsureArgumentIsNotNull(settingsApplier, null, nameof(settingsApplier));
            _productUrlProvider = UiGuard.EnsureArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));
            _storageService = UiGuard.EnsureArgumentIsNotNull(storageService, null, nameof(storageService));
            _navigationAware = UiGuard.EnsureArgumentIsNotNull(navigationAware, null, nameof(navigationAware));

            // The settings object is taken from the settings manager. EnableRegularCheckFeature
            // changes it and applies it through an aggregate builder.
            _settings = settingsManager.CompromisedPhoneNumbersSettings;
            _settings.IsBulkApply = true;
            // Must come before the next two lines, which read the overview (IsEmpty goes through
            // Count to TotalCount).
            _phoneNumberOverview = parameters.ExtractParameter<PhoneNumberOverview>(PhoneNumberOverviewParameter);
            _isRegularCheckEnabled = _phoneNumberOverview.BreachData.CheckGroup == UserAccountCheckGroup.PWs_Premium;
            // When TotalCount is 0 no promo is created and the property stays null. That is why
            // Activate and Deactivate use ?. on it.
            WhoCallsPromoNotification = IsEmpty ? null : whoCallsPromoNotificationFactory();

            // Both lists are built here, on the constructing thread, so the UI-thread lambdas
            // below only add ready items.
            var newBreaches = breachFactory.CreateNew(_phoneNumberOverview).ToList();
            var oldBreaches = breachFactory.CreateOld(_phoneNumberOverview).ToList();
            // New breaches are added in one Background-priority pass and old breaches in a
            // continuation after it, so new items come first in the collection.
            this.InUiAsync(() => newBreaches.ForEach(b => Breaches.Add(b)), DispatcherPriority.Background)
                .ContinueOnUi(() => oldBreaches.ForEach(b => Breaches.Add(b)), DispatcherPriority.Background, true);

            _isStorageLimitExceeded = storageService.IsRegularCheckLimitExceeded;

            // The CanExecute predicates read IsRegularCheckEnabled and IsRegularCheckJustEnabled.
            // Their setters raise RaiseCanExecuteChanged on these commands.
            DisableRegularCheckCommand = new DelegateCommand(DisableRegularCheck, CanDisableRegularCheck);
            EnableRegularCheckFeatureCommand = new DelegateCommand(EnableRegularCheckFeatureHandler);
            EnableRegularCheckCommand = new DelegateCommand(EnableRegularCheck, CanEnableRegularCheck);
            LearnMoreCommand = new NavigateExternalCommand(LearnMore);
            
            // Created last because only the IsRegularCheckJustEnabled setter uses it, and only
            // when the value is true, which does not happen during construction.
            _regularCheckJustEnabledAction = DeferredActionFactory.CreateDebouncerOnUi(
                () =>
                {
                    Tracer.TraceInformation("timer: set just enabled false");
                    IsRegularCheckJustEnabled = false;
                },
                _regularCheckJustEnabledDuration);
        }

        /// <summary>
        /// FooterMode and both regular-check commands depend on this flag, so the setter notifies
        /// all of them. Setting it to true also starts the deferred action that clears it after
        /// _regularCheckJustEnabledDuration.
        /// </summary>
        public bool IsRegularCheckJustEnabled
        {
            get => _isRegularCheckJustEnabled;
            set
            {
                // Returning on an unchanged value avoids repeated notifications and avoids
                // re-executing the deferred action when true is set twice.
                if (value == _isRegularCheckJustEnabled) return;

                _isRegularCheckJustEnabled = value;
                RaisePropertyChanged(nameof(FooterMode));
                DisableRegularCheckCommand.RaiseCanExecuteChanged();
                EnableRegularCheckCommand.RaiseCanExecuteChanged();

                if (value)
                {
                    Tracer.TraceInformation("set just enabled timer");
                    _regularCheckJustEnabledAction.Execute();
                }
            }
        }

        /// <summary>
        /// Reads and writes the shared setting directly. Each set applies the settings at once,
        /// even when the value is unchanged.
        /// </summary>
        public bool EnableRegularCheckFeature
        {
            get => _settings.Enabled;
            set
            {
                _settings.Enabled = value;
                _settingsApplier.MakeAggregateBuilder().AddSettings(_settings).Build().ApplySettings();

                RaisePropertyChanged(nameof(EnableRegularCheckFeature));
                RaisePropertyChanged(nameof(FooterMode));
            }
        }

        public string MaskLogin => _phoneNumberOverview.MaskLogin;
        public ObservableCollection<Breach> Breaches { get; } = new ObservableCollection<Breach>();
        public int Count => _phoneNumberOverview.TotalCount;
        public bool IsEmpty => Count == 0;

        /// <summary>
        /// The checks run in priority order. For example, with the feature on,
        /// IsRegularCheckJustEnabled true and the limit exceeded, the result is
        /// RegularCheckJustEnabled, because that check comes before the limit.
        /// </summary>
        public CompromisedCheckResultFooterMode FooterMode
        {
            get
            {
                if (!EnableRegularCheckFeature)
                {
                    return CompromisedCheckResultFooterMode.RegularCheckDisabled;
                }
                if (IsRegularCheckJustEnabled)
                {
                    return CompromisedCheckResultFooterMode.RegularCheckJustEnabled;
                }
                if (IsStorageLimitExceeded)
                {
                    return CompromisedCheckResultFooterMode.LimitExceeded;
                }
                // Reached only with the feature on, outside the just-enabled window and under the
                // limit.
                return IsRegularCheckEnabled
                    ? CompromisedCheckResultFooterMode.RegularCheck
                    : CompromisedCheckResultFooterMode.RecentAuth;
            }
        }

        public DelegateCommand DisableRegularCheckCommand { get; }
        public DelegateCommand EnableRegularCheckFeatureCommand { get; }
        public DelegateCommand EnableRegularCheckCommand { get; }
        public DelegateCommand LearnMoreCommand { get; }
        public WhoCallsPromoNotificationViewModel WhoCallsPromoNotification { get; }
        /// <summary>
        /// Delegated so this view follows the same history rule as the shared navigation helper.
        /// </summary>
        public bool ShouldKeepInHistory => _navigationAware.ShouldKeepInHistory;

        /// <summary>
        /// Marking the breaches read runs on a long-running task that is not awaited. Navigation
        /// does not wait for it, and its result is ignored here.
        /// </summary>
        public void OnNavigatedTo(NavigationContext context)
        {
            _navigationAware.OnNavigatedTo(context);
            Task.Factory.StartNew(() =>
            {
                Tracer.TraceInformation("Call MarkAccountBreachDataRead");
                return _storageService.MarkAccountBreachDataRead(_phoneNumberOverview.Login,
                    UserLoginType.PhoneNumber, _phoneNumberOverview.Breaches);
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// OnSettingsChanged runs once before subscribing, so bindings pick up any setting change
        /// made while the view was inactive.
        /// </summary>
        public void Activate()
        {
            OnSettingsChanged(null, EventArgs.Empty);
            _settings.Changed += OnSettingsChanged;
            ((IActivationAware)WhoCallsPromoNotification)?.Activate();
        }

        /// <summary>
        /// Unsubscribing here stops the shared settings object from calling into this view model
        /// after it is deactivated.
        /// </summary>
        public void Deactivate()
        {
            _settings.Changed -= OnSettingsChanged;
            ((IActivationAware)WhoCallsPromoNotification)?.Deactivate();
        }

        public bool IsNavigationTarget(NavigationContext context) => _navigationAware.IsNavigationTarget(context);

        public void OnNavigatedFrom(NavigationContext context) => _navigationAware.OnNavigatedFrom(context);
        /// <summary>
        /// The shown event carries NoLeaks when TotalCount is 0 and WithLeaks otherwise.
        /// </summary>
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder) => builder.SetData(
            new CompromisedFeatureResultShownData
            {
                InnerControlID = IsEmpty ? LeaksStatus.NoLeaks.ToString() : LeaksStatus.WithLeaks.ToString()
            });

        /// <summary>
        /// Disabling is blocked during the just-enabled window, so the user cannot undo a fresh
        /// enable until the deferred action clears the flag.
        /// </summary>
        private bool CanDisableRegularCheck() => IsRegularCheckEnabled && !IsRegularCheckJustEnabled;

        /// <summary>
        /// Turns the feature on, then also enables regular checking for this number if it is not
        /// already on. A single click can therefore end in RegularCheckJustEnabled or
        /// LimitExceeded.
        /// </summary>
        private void EnableRegularCheckFeatureHandler()
        {
            EnableRegularCheckFeature = true;
            RaisePropertyChanged(nameof(EnableRegularCheckFeature));
            if (CanEnableRegularCheck())
            {
                EnableRegularCheck();
            }
        }

        /// <summary>
        /// The work is posted through InUiAsync, so the same handler serves both the Changed event
        /// and the direct call from Activate.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            this.InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(EnableRegularCheckFeature));
                RaisePropertyChanged(nameof(FooterMode));
            });
        }

        /// <summary>
        /// Storage is updated before the local flag. Setting the flag to false does not start the
        /// just-enabled window, so the footer moves straight to RecentAuth unless the limit flag is
        /// still set.
        /// </summary>
        private void DisableRegularCheck()
        {
            _storageService.UnsetRegularCheck(_phoneNumberOverview.Login, UserLoginType.PhoneNumber);
            IsRegularCheckEnabled = false;
        }

        private void LearnMore()
        {
            // The link comes from the product URL provider and is opened asynchronously in the
            // default browser.
            var link = _productUrlProvider.CompromisedNumbersLink();
            WebBrowserLauncher.OpenInDefaultBrowserAsync(link);
        }

        /// <summary>
        /// Enabling is allowed whenever regular checking is off, even if the storage limit was hit
        /// before; EnableRegularCheck then rechecks the limit.
        /// </summary>
        private bool CanEnableRegularCheck() => !IsRegularCheckEnabled;

        /// <summary>
        /// The storage service reports through limitedByCount whether the number could be added. If
        /// limitedByCount is true, the limit flag is set and regular checking stays off, so the
        /// footer shows LimitExceeded. Otherwise the limit flag is cleared and regular checking
        /// turns on, which starts the just-enabled window.
        /// </summary>
        private void EnableRegularCheck()
        {
            _storageService.SetRegularCheck(_phoneNumberOverview.Login, UserLoginType.PhoneNumber,
                out var limitedByCount);
            if (limitedByCount)
            {
                IsStorageLimitExceeded = true;
                IsRegularCheckEnabled = false;
            }
            else
            {
                IsStorageLimitExceeded = false;
                IsRegularCheckEnabled = true;
            }
        }

        /// <summary>
        /// Unlike IsRegularCheckJustEnabled, this setter has no equality check and raises
        /// FooterMode on every assignment.
        /// </summary>
        private bool IsStorageLimitExceeded
        {
            get => _isStorageLimitExceeded;
            set
            {
                _isStorageLimitExceeded = value;
                RaisePropertyChanged(nameof(FooterMode));
            }
        }

        /// <summary>
        /// Order matters here. The field is stored first so FooterMode and the command predicates
        /// see the new value. A true value then opens the just-enabled window, and both commands
        /// are refreshed last.
        /// </summary>
        private bool IsRegularCheckEnabled
        {
            get => _isRegularCheckEnabled;
            set
            {
                _isRegularCheckEnabled = value;
                RaisePropertyChanged(nameof(FooterMode));
                if (value)
                {
                    IsRegularCheckJustEnabled = true;
                }
                DisableRegularCheckCommand.RaiseCanExecuteChanged();
                EnableRegularCheckCommand.RaiseCanExecuteChanged();
            }
        }
    }
}
