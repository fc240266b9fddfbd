/*
 * Exposes a native object as IActivityReport through BaseProxy. It declares synchronous queries
 * that return lists of DailyActivityReport or AggregatedActivityEvent, and async variants that
 * take a callback and return bool. Each of these members throws the exception from
 * NativeObjectCall.Absent().
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    internal class ActivityReportProxy : Details.BaseProxy, IActivityReport
    {
        unsafe internal ActivityReportProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        /// <summary>
        /// historyDays is not read before the throw, so zero gets the same outcome as any other
        /// value.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.DailyActivityReport> global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IActivityReport.GetDailyActivity(uint @historyDays) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.AggregatedActivityEvent> global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IActivityReport.GetLastActivity(uint @eventsCount) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The throw happens first, so this class never invokes a callback passed here.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IActivityReport.GetDailyActivityAsync(uint @historyDays, global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IDailyActivityCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IActivityReport.GetLastActivityAsync(uint @eventsCount, global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.ILastActivityCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
