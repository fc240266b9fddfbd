using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Async event subscription interface. Events are delivered via tasks
    /// </summary>
    [Interface(Id = 0x52ba4c12)]
    public interface IXmppClientEvents : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// The reply object lets the handler respond to this specific message.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool OnXmppMessageRecieved(EkaStruct message, IXmppReply reply);
    }
}
