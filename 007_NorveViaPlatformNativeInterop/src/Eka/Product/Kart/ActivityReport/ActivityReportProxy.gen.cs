/*
 * Wraps a native object as IActivityReport, whose GetReport throws the exception from
 * NativeObjectCall.Absent() for any days value.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport
{
internal class ActivityReportProxy : BaseProxy, IActivityReport {
    internal unsafe ActivityReportProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// Because the method throws, the out report is never assigned and the caller gets no
        /// ResultCode.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport.IActivityReport.GetReport(uint @days, out global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport.Report @report) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
