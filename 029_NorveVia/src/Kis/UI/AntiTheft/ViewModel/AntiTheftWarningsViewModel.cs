/*
 * Builds the list of anti-theft warnings shown at a given location. It also exposes commands that
 * open the Windows location privacy settings and a learn-more link. UpdateWarnings rebuilds the
 * list from scratch from the promo mode, the feature's block state, the UCP connection status, the
 * settings and a cached geolocation flag. The geolocation subscription is made once in the
 * constructor through a weak handler. Feature, connection and settings events are hooked only
 * between Activate and Deactivate. Every change handler queues the rebuild through InUiAsync, and
 * HasAnyWarning follows the collection's Count.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Kis.UI.AntiTheft.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.WinRT;
using NorveVia.UI.Framework.Localization.Services.Statistics;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.AntiTheft.ViewModel
{
    [UiEventStatistics(Send = Send.PropertyValue)]
    public sealed class AntiTheftWarningsViewModel : BaseViewModel, IActivationAware
    {
        #region Constructor and destructor

        public AntiTheftWarningsViewModel(
            WarningsLocation location,
            FeaturePromoModeSelector featurePromoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            ISettingsManager settingsManager,
            IUcpConnectionStatusService ucpConnectionStatusService,
            AntiTheftOpenUrlService openUrlService,
            IGeoLocationAvailabilityProvider geoLocationAvailabilityProvider,
            GeoLocationAvailabilityEventsSubscription geoLocationAvailabilityEventsSubscription,
            IWinRTLauncher winRTLauncher)
        {
            Guard.ArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));

            _featurePromoModeSelector = Guard.EnsureArgumentIsNotNull(featurePromoModeSelector);
            _feature = productFeaturesProvider.GetFeatureById(FeatureId.AntiTheft);
            _settingsController = settingsManager.AntiTheftSettings;
            _ucpConnectionStatusService = Guard.EnsureArgumentIsNotNull(ucpConnectionStatusService);
            _geoLocationAvailabilityProvider = Guard.EnsureArgumentIsNotNull(geoLocationAvailabilityProvider);
            _geoLocationAvailabilityEventsSubscription = Guard.EnsureArgumentIsNotNull(geoLocationAvailabilityEventsSubscription);
            _winRTLauncher = Guard.EnsureArgumentIsNotNull(winRTLauncher);

            Location = location;
            Warnings = new ObservableCollection<AntiTheftWarning>();
            // ObservableCollection exposes its Count notifications through the
            // INotifyPropertyChanged interface, so the collection is viewed through that interface
            // to subscribe.
            INotifyPropertyChanged warningsNotifier = Warnings;
            if (warningsNotifier != null)
                warningsNotifier.PropertyChanged += OnWarningsPropertyChanged;
            // The command can execute only on Windows 10 or higher.
            OpenDeviceSettings = new DelegateCommand(
                OpenDeviceSettingsImpl,
                canExecuteMethod: () => OperatingSystemInfo.IsWin10OrHigher);
            LearnMore = new NavigateExternalCommand(openUrlService.OpenLearnMoreLink);

            // Subscribing before the initial read means a change that lands between the two still
            // reaches OnGeoLocationAvailabilityChanged and triggers a fresh read.
            SubscribeOnGeoLocationAvailability();
            // Only OperationSuccess counts as enabled; any other code, including an error, is
            // treated as disabled and later produces a location warning.
            _locationServiceIsEnabled = _geoLocationAvailabilityProvider.IsGeoLocationAvailable() == ResultCode.OperationSuccess;
        }

        #endregion

        #region Properties

        public WarningsLocation Location { get; }
        /// <summary>
        /// Computed on demand; the only change notification it gets is raised from
        /// OnWarningsPropertyChanged when Count changes.
        /// </summary>
        public bool HasAnyWarning => Warnings.Count > 0;
        public ObservableCollection<AntiTheftWarning> Warnings { get; }
        [UiEventEnumProperty(nameof(Location))]
        public ICommand OpenDeviceSettings { get; }
        [UiEventEnumProperty(nameof(Location))]
        public ICommand LearnMore { get; }

        #endregion

        #region IActivationAware members

        /// <summary>
        /// Subscribes before the first rebuild, so a change raised after it is not missed. The list
        /// is recomputed on every activation, which picks up any state that changed while inactive.
        /// </summary>
        void IActivationAware.Activate()
        {
            _feature.StateChanged += OnFeatureStateChanged;
            _ucpConnectionStatusService.ConnectionStatusChanged += OnConnectionStatusChanged;
            _settingsController.Changed += OnSettingsChanged;
            UpdateWarnings();
        }

        /// <summary>
        /// Removes only the three handlers added in Activate; the geolocation subscription stays,
        /// so geolocation changes still update the flag and queue rebuilds while inactive.
        /// </summary>
        void IActivationAware.Deactivate()
        {
            _feature.StateChanged -= OnFeatureStateChanged;
            _ucpConnectionStatusService.ConnectionStatusChanged -= OnConnectionStatusChanged;
            _settingsController.Changed -= OnSettingsChanged;
        }

        #endregion

        #region Private implementation

        private void SubscribeOnGeoLocationAvailability()
        {
            // The wrapper is given a callback that removes it from OnChangedEvent; Deactivate
            // never touches this subscription.
            _geoLocationAvailabilityEventsSubscription.OnChangedEvent += WeakEventHandler.Wrap<GeoLocationAvailabilityEvents.OnChangedHandler>(
                OnGeoLocationAvailabilityChanged,
                eventHandler => _geoLocationAvailabilityEventsSubscription.OnChangedEvent -= eventHandler);
        }

        private void OnGeoLocationAvailabilityChanged()
        {
            Tracer.TraceInformation("Geolocation availability has changed.");

            // Availability is queried again rather than taken from the event, which carries no
            // data.
            var availability = _geoLocationAvailabilityProvider.IsGeoLocationAvailable();
            Tracer.TraceInformation($"New geolocation availability status is '{availability}'.");
            _locationServiceIsEnabled = availability == ResultCode.OperationSuccess;

            InUiAsync(UpdateWarnings);
        }

        private void OnWarningsPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The collection also reports other property changes, such as its indexer; only Count
            // affects HasAnyWarning.
            if (args.PropertyName == nameof(Warnings.Count))
                RaisePropertyChanged(nameof(HasAnyWarning));
        }

        private void OnFeatureStateChanged(object sender, EventArgs args)
            => InUiAsync(UpdateWarnings);

        private void OnConnectionStatusChanged(object sender, DataEventArgs<UcpConnectionStatus> args)
            => InUiAsync(UpdateWarnings);

        private void OnSettingsChanged(object sender, EventArgs args)
            => InUiAsync(UpdateWarnings);

        /// <summary>
        /// Clearing first keeps the list an exact image of the current state. For example, with no
        /// promo, the feature not blocked, status Disconnected, the feature enabled in settings and
        /// location services off, the result is InternetConnectionLost followed by one location
        /// warning, two items in all.
        /// </summary>
        private void UpdateWarnings()
        {
            Warnings.Clear();
            var (isUcpAvailable, isUcpRegistered) = GetStateFromUcpConnectionStatus();

            // Every warning is suppressed in any promo mode, when the feature is blocked, or when
            // the status maps to not available: Absent, NotRegistered or Deactivated.
            if (!IsInPromo() && !_feature.IsBlocked && isUcpAvailable)
            {
                // The connection-lost warning needs a connection that is not registered and the feature
                // enabled in settings.
                if (!isUcpRegistered && _settingsController.GetSettings().IsEnabled)
                    Warnings.Add(AntiTheftWarning.InternetConnectionLost);

                // The location warning needs no registered connection or enabled setting, only the
                // same outer conditions.
                if (!_locationServiceIsEnabled)
                {
                    Tracer.TraceInformation("Location service is disabled, show warning.");
                    Warnings.Add(GetLocationServicesWarning());
                }
            }
        }

        /// <summary>
        /// Maps a connection status to (available, registered); for example Disconnected gives
        /// (true, false), which allows the connection-lost warning.
        /// </summary>
        private (bool IsUcpAvailable, bool isUcpRegistered) GetStateFromUcpConnectionStatus()
        {
            // Each call reads the current status, so rebuilds always use the latest value.
            var status = _ucpConnectionStatusService.ConnectionStatus;

            switch (status)
            {
                case UcpConnectionStatus.Absent:
                    return (false, false);
                case UcpConnectionStatus.NotRegistered:
                    return (false, false);
                case UcpConnectionStatus.ConnectedFast:
                    return (true, true);
                case UcpConnectionStatus.Connected:
                    return (true, true);
                case UcpConnectionStatus.Disconnected:
                    return (true, false);
                case UcpConnectionStatus.Deactivated:
                    return (false, false);
                // A status outside the six mapped values throws out of UpdateWarnings instead of
                // producing a guessed state.
                default:
                    throw new UnexpectedValueException(status, parameterName: nameof(status));
            }
        }

        /// <summary>
        /// Any promo mode for the anti-theft card, not only a particular one, hides all warnings.
        /// </summary>
        private bool IsInPromo() =>
            _featurePromoModeSelector.IsAnyPromoMode(FeatureId.AntiTheft, FeatureCardTileType.AntiTheft);

        /// <summary>
        /// Checks run newest first, so Windows 10 wins over 8 and 7; a system below Windows 7 gets
        /// the generic warning.
        /// </summary>
        private AntiTheftWarning GetLocationServicesWarning()
        {
            if (OperatingSystemInfo.IsWin10OrHigher) return AntiTheftWarning.LocationServicesDisabledWin10;
            if (OperatingSystemInfo.IsWin8OrHigher) return AntiTheftWarning.LocationServicesDisabledWin8;
            if (OperatingSystemInfo.IsWin7OrHigher) return AntiTheftWarning.LocationServicesDisabledWin7;
            return AntiTheftWarning.LocationServicesDisabled;
        }

        /// <summary>
        /// Reached through OpenDeviceSettings, which can execute only on Windows 10 or higher, so
        /// the settings URI is launched only there.
        /// </summary>
        private void OpenDeviceSettingsImpl()
        {
            Tracer.TraceInformation("Open Location Services system settings.");
            _winRTLauncher.LaunchUriAsync(new Uri("ms-settings:privacy-location"));
        }

        #endregion

        #region Private data

        private readonly FeaturePromoModeSelector _featurePromoModeSelector;
        private readonly IProductFeature _feature;
        private readonly AntiTheftSettingsController _settingsController;
        private readonly IUcpConnectionStatusService _ucpConnectionStatusService;
        /// <summary>
        /// Cached geolocation state, written by the constructor and the geolocation handler and
        /// read by UpdateWarnings.
        /// </summary>
        private bool _locationServiceIsEnabled;
        private readonly IGeoLocationAvailabilityProvider _geoLocationAvailabilityProvider;
        private readonly GeoLocationAvailabilityEventsSubscription _geoLocationAvailabilityEventsSubscription;
        private readonly IWinRTLauncher _winRTLauncher;

        #endregion
    }
}
