using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.NetworkMonitor.Model;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    /// <summary>
    /// Creates the view model of one firewall connection, with its average transfer speeds.
    /// </summary>
    public sealed class ConnectionViewModelFactory
    {
        public ConnectionViewModel CreateConnectionViewModel(FwConnection fwConnection, ProcessInfoViewModel processInfoViewModel, ApplicationInfoViewModel applicationInfoViewModel)
        {
            Guard.ArgumentIsNotNull(fwConnection, nameof(fwConnection));

            return new ConnectionViewModel(new Connection(fwConnection), new ConnectionStatistics(fwConnection), processInfoViewModel, applicationInfoViewModel);
        }
    }
}
