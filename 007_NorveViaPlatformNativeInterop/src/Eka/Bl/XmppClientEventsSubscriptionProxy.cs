/*
 * Wraps a native object as IXmppClientEventsSubscription through BaseProxy. Subscribe is declared
 * to return an XmppClientEvents for a typeId, and Unsubscribe a bool. Both throw the exception
 * from NativeObjectCall.Absent(), so no XmppClientEvents instance is produced here.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class XmppClientEventsSubscriptionProxy : Details.BaseProxy, IXmppClientEventsSubscription
    {
        unsafe internal XmppClientEventsSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.Bl.XmppClientEvents global::NorveVia.Platform.NativeInterop.Eka.Bl.IXmppClientEventsSubscription.Subscribe(uint @typeId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IXmppClientEventsSubscription.Unsubscribe(uint @typeId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
