/*
 * Wraps a native object as IDailyActivityCallback through BaseProxy. OnCollected, given a list of
 * DailyActivityReport, throws the exception from NativeObjectCall.Absent() for any list, including
 * null, rather than returning its bool.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    internal class DailyActivityCallbackProxy : Details.BaseProxy, IDailyActivityCallback
    {
        unsafe internal DailyActivityCallbackProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IDailyActivityCallback.OnCollected(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.DailyActivityReport> @report) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
