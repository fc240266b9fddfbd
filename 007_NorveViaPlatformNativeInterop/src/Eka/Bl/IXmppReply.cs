/*
 * Reply channel passed with each message to IXmppClientEvents.OnXmppMessageRecieved; Reply sends
 * an EkaStruct back and returns a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Xmpp reply interface
    /// </summary>
    [Interface(Id = 0x65a315b2)]
    public interface IXmppReply : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool Reply(EkaStruct message);
    }
}
