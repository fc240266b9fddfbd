/*
 * Backs the home device protection tile on the dashboard notification panel. It exposes whether
 * the HDP controller is available, the currently selected network state, and whether that network
 * has active weak settings. Availability is read at construction and refreshed in
 * UpdateWholeState. Network state is pulled from the controller on Activate, and again on the UI
 * thread through InUiAsync each time the controller raises SelectedNetworkStateChanged between
 * Activate and Deactivate.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Dashboard.ViewModel.BaseTileViewModel;
using NorveVia.Kis.UI.Dashboard.Services.NotificationTiles;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Dashboard.ViewModel.NotificationPanelTiles
{
    public sealed class HdpNotificationPanelTileViewModel : BaseTileViewModel.BaseTileViewModel
    {
        private bool _isHdpVisible;
        private bool _hasActiveWeakSettings;
        private IHdpNetworkState _selectedHdpNetwork;
        private readonly HdpControllerProxy _hdpController;

        public HdpNotificationPanelTileViewModel(
            IProductFeaturesProvider featuresProvider,
            HdpControllerProxy hdpControllerProxy)
            : base(FeatureId.HomeDeviceProtection, featuresProvider, "SmartHomeDeviceMonitor")
        {
            Guard.ArgumentIsNotNull(hdpControllerProxy, nameof(hdpControllerProxy));
            _hdpController = hdpControllerProxy;
            _isHdpVisible = _hdpController.IsAvailable;
        }

        public override void Activate()
        {
            base.Activate();
            _hdpController.SelectedNetworkStateChanged += SelectedHdpNetworkChanged;
            // Pulls the current network right after subscribing, so the tile is correct even if no
            // change event arrives.
            UpdateHdpNetworkState();
        }

        public override void Deactivate()
        {
            base.Deactivate();
            // Unsubscribes the same handler added in Activate, so a deactivated tile stops
            // reacting to network changes.
            _hdpController.SelectedNetworkStateChanged -= SelectedHdpNetworkChanged;
        }

        public bool IsHdpVisible
        {
            get
            {
                return _isHdpVisible;
            }

            private set
            {
                if (_isHdpVisible == value)
                    return;

                _isHdpVisible = value;
                RaisePropertyChanged(nameof(IsHdpVisible));
            }
        }

        public IHdpNetworkState HdpNetworkState
        {
            get
            {
                return _selectedHdpNetwork;
            }

            private set
            {
                // Recomputed before the equality check, so weak settings are refreshed even when
                // the controller hands back the same network object. A null value, or one that is
                // not an IHdpHomeNetwork, yields false.
                HasActiveWeakSettings = (value as IHdpHomeNetwork)?.WeakSettings?.HasActiveWeakSettings() == true;

                // Comparing interface-typed values with == compares references, so only a
                // different network object is logged and raises HdpNetworkState.
                if (_selectedHdpNetwork == value)
                    return;

                Tracer.TraceInformation($"Changing dashboard selected network to {value?.State}");
                _selectedHdpNetwork = value;
                RaisePropertyChanged(nameof(HdpNetworkState));
            }
        }

        public bool HasActiveWeakSettings
        {
            get => _hasActiveWeakSettings;
            private set => SetProperty(ref _hasActiveWeakSettings, value, () => Tracer.TraceInformation($"{nameof(HasActiveWeakSettings)}={HasActiveWeakSettings}"));
        }

        protected override void UpdateWholeState()
        {
            IsHdpVisible = _hdpController.IsAvailable;
        }

        private void SelectedHdpNetworkChanged(object sender, EventArgs e)
        {
            // The controller event may arrive off the UI thread, so the update is posted through
            // InUiAsync and the returned task is discarded.
            _ = InUiAsync(UpdateHdpNetworkState);
        }

        private void UpdateHdpNetworkState()
        {
            HdpNetworkState = _hdpController.SelectedHdpNetworkState;
        }
    }
}
