/*
 * Backs the balloon shown on connecting to a Wi-Fi network with a reported security flaw.
 * AddToSkipList holds the user's choice. The DisableForThisSSID command traces that choice and,
 * only when it is true, adds the network's SSID and reason to the Wi-Fi protection skip list
 * through the settings manager. A second command opens a page about Wi-Fi risks in the default
 * browser.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.WifiBalloons
{
    using IConnectToNetworkEvent = NorveVia.Platform.NativeInterop.Eka.WifiProtection.ConnectToNetworkEvent;
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;

    public sealed class WifiBalloonViewModel : BalloonNotificationViewModel<IConnectToNetworkEvent>
    {
        private bool _addToSkipList;
        private readonly ISettingsManager _settingsManager;
        private readonly ProductEnvironment _productEnvironment;

        public WifiBalloonViewModel(IBalloonNotification balloonNotification,
                                    ProductUrlProvider productUrlProvider,
                                    ISettingsManager settingsManager,
                                    ITaskSettingsConfiguration taskSettingsConfiguration,
                                    ProductEnvironment productEnvironment) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(taskSettingsConfiguration);
            Guard.ArgumentIsNotNull(productEnvironment);

            _settingsManager = settingsManager;
            _productEnvironment = productEnvironment;

            // The URL provider is captured by the lambda and asked for the link only when the
            // command runs.
            ShowMoreLinkCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.WifiRisksHomeLink()));

            DisableForThisSSID = new DelegateCommand(AddNetworkToSkipList);
        }

        public ICommand DisableForThisSSID { get; private set; }
        public ICommand ShowMoreLinkCommand { get; private set; }
        public string SSID => Data.Ssid;
        public SecurityFlaw? Reason => Data.NetworkInsecureReason;
        /// <summary>
        /// Raises PropertyChanged on every set, even when the value does not change.
        /// </summary>
        public bool AddToSkipList
        {
            get => _addToSkipList;
            set
            {
                _addToSkipList = value;
                RaisePropertyChanged("AddToSkipList");
            }
        }
        /// <summary>
        /// Run by DisableForThisSSID. The choice is traced first, so a declined choice is logged
        /// too, and when AddToSkipList is false nothing is written. SSID and Reason are read from
        /// Data at this moment.
        /// </summary>
        private void AddNetworkToSkipList()
        {
            BalloonTracer.TraceInformation($"user chose {(AddToSkipList ? "to" : "not to")} add wifi balloon to skip list");

            if (!AddToSkipList) return;

            _settingsManager.WiFiProtectionSettings.AddNetworkToSkipList(SSID, Reason);
        }
    }
}
