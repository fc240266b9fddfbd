/*
 * Exposes the current UCP connection status and raises ConnectionStatusChanged, which carries the
 * new status value.
 */
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.UI.Core.Events;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.BL.Ucp.Services
{
    public interface IUcpConnectionStatusService
    {
        UcpConnectionStatus ConnectionStatus { get; }

        event DataEventHandler<UcpConnectionStatus> ConnectionStatusChanged;
    }
}
