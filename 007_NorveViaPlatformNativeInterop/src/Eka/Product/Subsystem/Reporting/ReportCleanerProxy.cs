/*
 * Binds a native object to IReportCleaner through BaseProxy. Querying report sizes, the three
 * name-list clean calls and CleanAll each throw the exception from NativeObjectCall.Absent(), so
 * neither a bool nor a ResultCode is returned.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    internal class ReportCleanerProxy : Details.BaseProxy, IReportCleaner
    {
        internal unsafe ReportCleanerProxy(NativeLayouts.IObject* @object,
                                           NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// sizes is passed by ref, but the throw happens first, so the caller's list reference is
        /// not replaced.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportCleaner.GetReportsSize(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportSize> @sizes) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The name list is not read, and a null or empty list ends in the same throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportCleaner.Clean(global::System.Collections.Generic.IList<string> @reportNames) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Like Clean, it throws before looking at the list.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportCleaner.CleanSync(global::System.Collections.Generic.IList<string> @reportNames) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportCleaner.CleanViews(global::System.Collections.Generic.IList<string> @viewNames) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws instead of returning a ResultCode.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportCleaner.CleanAll() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
