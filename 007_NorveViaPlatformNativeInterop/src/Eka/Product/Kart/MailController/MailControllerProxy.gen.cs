/*
 * Exposes a native object as IMailController. All five of its members throw the exception returned
 * by NativeObjectCall.Absent() without reading the wrapped object, so callers receive neither a
 * bool nor a ResultCode from any of them.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController
{
internal class MailControllerProxy : BaseProxy, IMailController {
    internal unsafe MailControllerProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// As explicit implementations, these members can be called only through an IMailController
        /// reference.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController.IMailController.SendTestReport() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The report argument is not read, so a null report gives the same exception as a filled
        /// one.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController.IMailController.SendReports(global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatReport @report) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController.IMailController.SendMalwareScanCompletedReport(global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatReport @report) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Any timestamp, including DateTime.MinValue, ends in the same exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController.IMailController.SendReportsByPeriod(global::System.DateTime @timestamp) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController.IMailController.SendReportsManually() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
