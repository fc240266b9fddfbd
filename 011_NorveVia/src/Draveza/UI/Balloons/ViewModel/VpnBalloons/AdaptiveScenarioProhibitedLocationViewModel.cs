/*
 * Backs the adaptive-scenario prohibited-location balloon. Domain, region and region availability
 * are copied from the payload once in the constructor. One command opens the advanced VPN
 * settings; the other opens a subscription URL obtained from the facade service. Both commands
 * then set CloseBalloonFlag, which raises PropertyChanged so a bound view can react.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Vpn.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using static NorveVia.UI.Core.SharedStringExtensions;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
    using IAdaptiveScenarioProhibitedLocationEventData = NorveVia.Platform.NativeInterop.Eka.Ksde.AdaptiveScenarioProhibitedLocationEventData;

    public sealed class AdaptiveScenarioProhibitedLocationViewModel : BalloonNotificationViewModel<IAdaptiveScenarioProhibitedLocationEventData>
    {
        private readonly KsdeFacadeService _ksdeFacadeService;
        private readonly ViewNavigator _viewNavigator;
        /// <summary>
        /// Starts false and becomes true after either command has run.
        /// </summary>
        private bool _closeBalloonFlag;

        public AdaptiveScenarioProhibitedLocationViewModel(IBalloonNotification balloonNotification, KsdeFacadeService ksdeFacadeService, ViewNavigator viewNavigator) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(ksdeFacadeService);
            Guard.ArgumentIsNotNull(viewNavigator);       

            _ksdeFacadeService = ksdeFacadeService;
            _viewNavigator = viewNavigator;

            DomainName = Data.Domain;
            Region = Data.Region;
            IsRegionAvailable = VpnRegionUtilities.IsRegionAvailable(Region);

            GoToSettingsCommand = new DelegateCommand(GoToSettings);
            // The second lambda asks the facade for the URL again each time the command checks
            // whether it may run. The class name from GetType().Name is the argument both there
            // and in RenewSubscription.
            RenewSubscriptionCommand = new NavigateCommand(RenewSubscription, () => _ksdeFacadeService.GetSubscriptionUrl(GetType().Name).HasValue);
        }

        public ICommand GoToSettingsCommand { get; }
        public ICommand RenewSubscriptionCommand { get; }
        public string DomainName { get; }
        public string Region { get; }
		public bool IsRegionAvailable { get; }

        /// <summary>
        /// The private setter raises PropertyChanged on every assignment, even when the flag is
        /// already true.
        /// </summary>
        public bool CloseBalloonFlag
        {
            get => _closeBalloonFlag;
            private set
            {
                _closeBalloonFlag = value;
                RaisePropertyChanged(nameof(CloseBalloonFlag));
            }
        }

        private void GoToSettings()
        {
            _viewNavigator.ShowVpnAdvancedSettings();
            CloseBalloonFlag = true;
        }

        /// <summary>
        /// The URL is fetched again rather than taken from the can-run check, so a value that is
        /// absent by now is traced as an error instead of opened. The flag is set after both
        /// branches, so it turns true whether or not a browser was launched.
        /// </summary>
        private void RenewSubscription()
        {
            var url = _ksdeFacadeService.GetSubscriptionUrl(GetType().Name);
            if (url.HasValue)
                WebBrowserLauncher.OpenInDefaultBrowserAsync(url.Value);
            else
                BalloonTracer.TraceError("Failed to get buy license URL for KSDE");
            CloseBalloonFlag = true;
        }
    }
}
