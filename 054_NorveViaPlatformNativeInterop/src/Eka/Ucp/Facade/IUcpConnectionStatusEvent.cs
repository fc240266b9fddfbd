/*
 * Notified with the new ConnectionStatus, which is one of the six states from Unregistered to
 * Unregistering, and answers with a bool marshalled as a single byte.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [Interface(Id = 0x069C379E)]
    public interface IUcpConnectionStatusEvent : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnConnectionStatusChanged(ConnectionStatus status);
    }
}
