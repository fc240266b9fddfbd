/*
 * Starts a refresh of the active license ticket, taking an IOperationResultCallback, and reports
 * whether a refresh is already in progress.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 1145737137)]
    public interface IRefreshTicket : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool RefreshActiveLicenseTicket(IOperationResultCallback callback);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsTicketRefreshInProgress();
    }
}
