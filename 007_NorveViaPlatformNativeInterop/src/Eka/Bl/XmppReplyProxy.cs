/*
 * Presents a native object as IXmppReply through BaseProxy. Reply takes an EkaStruct message and
 * throws the exception from NativeObjectCall.Absent() instead of returning its bool.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class XmppReplyProxy : Details.BaseProxy, IXmppReply
    {
        unsafe internal XmppReplyProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply.Reply(global::NorveVia.Platform.NativeInterop.Details.EkaStruct @message) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
