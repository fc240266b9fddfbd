/*
 * Event sink that receives a ConnectionStatus value on each status change and answers with a bool
 * marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0x69C379E)]
    public interface IUcpConnectionStatusEvent : IUnknownInterface, IDisposable  {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnConnectionStatusChanged(ConnectionStatus status);
    }
}
