/*
 * Tracks whether the current VPN connection is at an infrastructure location and exposes that as a
 * bindable flag, plus a command that opens a help link. The flag is read once at construction and
 * again on each activation; between Activate and Deactivate it follows connection state change
 * events, which are marshalled to the UI thread before the flag is updated.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.VpnConnectionController;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Core.Wpf;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Behaviors.InfaConnection
{
    public sealed class InfraConnectionBehavior : BaseViewModel, IInfraConnectionBehavior, IActivationAware
    {
        private bool _isConnectedToKlInfra;
        private readonly VpnConnectionControllerWrapper _vpnConnectionController;

        public InfraConnectionBehavior(
            VpnConnectionControllerWrapper vpnConnectionController,
            UrlLauncher urlLauncher,
            ProductUrlProvider productUrlProvider)
        {
            Guard.ArgumentIsNotNull(urlLauncher, nameof(urlLauncher));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            _vpnConnectionController = vpnConnectionController.EnsureArgumentIsNotNull(nameof(vpnConnectionController));
            // The help link is requested from the URL provider on every execution rather than once
            // when the command is built.
            OpenInfraConnectionHelpCommand = new NavigateExternalCommand(() => urlLauncher.LaunchUrl(productUrlProvider.GetConnectDetailsLink()));
            // Reading the state at construction gives the flag a real value before the first
            // activation.
            UpdateKlInforimationLocation();
        }

        public bool IsConnectedToInfra
        {
            get => _isConnectedToKlInfra;
            private set => this.SetProperty(ref _isConnectedToKlInfra, value, nameof(IsConnectedToInfra));
        }

        public ICommand OpenInfraConnectionHelpCommand { get; }

        /// <summary>
        /// Subscribing before refreshing means a change arriving between the two steps is still
        /// handled, and the refresh picks up anything that changed while the behavior was inactive.
        /// </summary>
        public void Activate()
        {
            _vpnConnectionController.ConnectionStateChangedEvent += OnConnectionStateChangedEvent;
            UpdateKlInforimationLocation();
        }

        public void Deactivate()
        {
            _vpnConnectionController.ConnectionStateChangedEvent -= OnConnectionStateChangedEvent;
        }

        private void UpdateKlInforimationLocation()
        {
            IsConnectedToInfra = _vpnConnectionController.GetConnectionInfo().IsKlInfraLocation;
            Tracer.TraceInformation($"{nameof(IsConnectedToInfra)} = {IsConnectedToInfra}");
        }

        /// <summary>
        /// The event may be raised on another thread, so the update is posted to the UI thread
        /// before the overload below asserts that and sets the flag.
        /// </summary>
        private void OnConnectionStateChangedEvent(object sender, ConnectionInfo connectionInfo)
        {
            InUiAsync(
                () =>
                {
                    Tracer.TraceInformation("Recieved an ConnectionStateChangedEvent event. Going to update IsConnectedToInfra property");
                    OnConnectionStateChangedEvent(connectionInfo);
                });
        }

        private void OnConnectionStateChangedEvent(ConnectionInfo connectionInfo)
        {
            Guard.AssertIsUiThread();
            IsConnectedToInfra = connectionInfo.IsKlInfraLocation;
        }
    }
}
