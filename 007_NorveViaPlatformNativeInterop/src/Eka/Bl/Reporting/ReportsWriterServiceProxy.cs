/*
 * Proxy over a native IReportsWriterService, constructed from IObject and IServiceLocator pointers
 * through BaseProxy. GetReportsSize and ClearReports are explicit interface implementations that
 * throw the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
internal class ReportsWriterServiceProxy : BaseProxy, IReportsWriterService
{
	unsafe internal ReportsWriterServiceProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// No ulong size is produced, not even zero, and callers get the exception.
        /// </summary>
        ulong global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IReportsWriterService.GetReportsSize() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IReportsWriterService.ClearReports() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
