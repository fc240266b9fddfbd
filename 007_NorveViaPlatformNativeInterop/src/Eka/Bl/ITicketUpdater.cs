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
    }
}
