/*
 * Managed proxy that presents a native object as IReportInfoProvider, with its pointers forwarded
 * to BaseProxy. Both visibility queries throw the exception from NativeObjectCall.Absent(): the
 * one keyed by event id, task id and severity, and the one keyed by task id alone.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    internal unsafe class ReportInfoProviderProxy
        : BaseProxy
        , IReportInfoProvider
    {
        internal  ReportInfoProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        /// <summary>
        /// The out isVisible is never assigned because the throw happens first, so no ResultCode
        /// reaches the caller.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportInfoProvider.GetReportVisibilityProperty(int @eventId, int @taskId, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity @severity, out bool @isVisible) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportInfoProvider.GetReportVisibilityPropertyByTask(int @taskId, out bool @isVisible) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
