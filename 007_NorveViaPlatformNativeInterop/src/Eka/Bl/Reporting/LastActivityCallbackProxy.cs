/*
 * Presents a native object as ILastActivityCallback through BaseProxy. Its OnCollected takes a
 * list of AggregatedActivityEvent and throws the exception from NativeObjectCall.Absent() for any
 * input, so it produces no bool result.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    internal class LastActivityCallbackProxy : Details.BaseProxy, ILastActivityCallback
    {
        unsafe internal LastActivityCallbackProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.ILastActivityCallback.OnCollected(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.AggregatedActivityEvent> @events) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
