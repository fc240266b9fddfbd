/*
 * View model for a single protocol in the available-protocols list. It holds a fixed protocol and
 * a selection flag that the list watches, persisting the protocol when the flag becomes true.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Settings.ViewModel.AvailableVpnProtocols
{
    public sealed class VpnProtocolViewModel : BaseViewModel
    {
        [NotNull]
        public VpnProtocol Protocol { get; }

        public bool IsSelected
        {
            get => _isSelected;
            // Setting this to true is what AvailableVpnProtocolsListViewModel reacts to in order
            // to persist the protocol.
            set => SetProperty(ref _isSelected, value, newValue => Tracer.TraceInformation($"Select the {newValue} vpn protocol"));
        }

        public VpnProtocolViewModel(VpnProtocol vpnProtocol, bool isSelected)
        {
            Protocol = vpnProtocol;
            // Assigns the backing field directly, so neither SetProperty nor its trace callback
            // runs for the initial state.
            _isSelected = isSelected;
        }

        private bool _isSelected;
    }
}
