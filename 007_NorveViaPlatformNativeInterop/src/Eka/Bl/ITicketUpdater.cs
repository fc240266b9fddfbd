using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xb885dc64)]
    public interface ITicketUpdater : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Returns true if the ticket update was accepted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool UpdateTicket();

        /// <summary>
        /// Updates the ticket in the background; isSystemRetry tells a retry the product makes by
        /// itself from one the user asked for.
        /// </summary>
        System.Threading.Tasks.Task<ResultCode> UpdateTicketAsync(bool isSystemRetry);
    }
}
