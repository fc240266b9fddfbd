/*
 * Exposes an IIpmStatistics implementation over a native object and service locator that are
 * handed to BaseProxy. Each of its five statistics methods, covering shown, interacted and read
 * IPM content and custom button shows and clicks, throws the exception returned by
 * NativeObjectCall.Absent(). A call through this proxy therefore never returns a result, and
 * callers must be ready to catch the exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm
{
    internal class IpmStatisticsProxy : BaseProxy, IIpmStatistics
    {
        internal unsafe IpmStatisticsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Implemented explicitly, so these members can be reached only through an IIpmStatistics
        /// reference; none of them uses its arguments.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm.IIpmStatistics.IpmContentShowEvent(global::NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm.LicenseNotificationType @contentType, string @contentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm.IIpmStatistics.IpmContentInteractEvent(global::NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm.LicenseNotificationType @contentType, string @contentId, string @buttonId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm.IIpmStatistics.IpmCustomButtonShowEvent(string @contentId, string @buttonId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm.IIpmStatistics.IpmCustomButtonClickEvent(string @contentId, string @buttonId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm.IIpmStatistics.IpmContentReadEvent(global::System.Collections.Generic.IList<string> @contentIds) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
