/*
 * Wraps a native object as IKesTrialEventsCollector, whose AddEvent throws the exception from
 * NativeObjectCall.Absent() for any name and value, so this call records nothing.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration
{
internal class KesTrialEventsCollectorProxy : BaseProxy, IKesTrialEventsCollector {
    internal unsafe KesTrialEventsCollectorProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }

    void IKesTrialEventsCollector.AddEvent(string @name, string @value) => throw NativeObjectCall.Absent();
}
    
}
