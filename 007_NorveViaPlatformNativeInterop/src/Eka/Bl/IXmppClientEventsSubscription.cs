/*
 * Subscribe takes a 32-bit message type id and returns an XmppClientEvents object for that type.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Subscription service for xmpp messages
    /// </summary>
    [Interface(Id = 0x42f63560)]
    public interface IXmppClientEventsSubscription : IUnknownInterface, IDisposable
    {
        XmppClientEvents Subscribe(UInt32 typeId);
        /// <summary>
        /// Takes the same typeId that was passed to Subscribe.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool Unsubscribe(UInt32 typeId);
    }
}
