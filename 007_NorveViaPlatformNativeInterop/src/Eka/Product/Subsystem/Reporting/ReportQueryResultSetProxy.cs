/*
 * Binds the result set interface to a native object and a service locator held by BaseProxy. All
 * four interface members are implemented explicitly, and each one throws the exception from
 * NativeObjectCall.Absent. Calls through the interface, including Count, raise that exception
 * instead of returning a value.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Serialization;
using NorveVia.Platform.NativeInterop.StructConversions;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
   // Proxy class for Interface product.subsystem.reporting.ReportQueryResultSet
   internal class ReportQueryResultSetProxy : BaseProxy, Product.Subsystem.Reporting.IReportQueryResultSet
   {
      /// <summary>
      /// The constructor only forwards the pointers, and the proxy keeps no cursor state of its
      /// own.
      /// </summary>
      internal unsafe ReportQueryResultSetProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportQueryResultSet.Reset() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref list is left untouched because the throw happens first.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportQueryResultSet.Next(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportQueryResultSetRecord> @records) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportQueryResultSet.Skip(ulong @count) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No count is ever returned from this member, not even zero.
        /// </summary>
        ulong global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportQueryResultSet.Count() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
   }
}
