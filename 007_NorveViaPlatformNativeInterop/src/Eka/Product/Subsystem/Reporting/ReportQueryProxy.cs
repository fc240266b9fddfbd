/*
 * Binds the report query interface to a native object and a service locator held by BaseProxy. Its
 * single Query member throws the exception from NativeObjectCall.Absent, so no result set is ever
 * produced through this proxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Serialization;
using NorveVia.Platform.NativeInterop.StructConversions;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
   // Proxy class for Interface product.subsystem.reporting.ReportQuery
   internal class ReportQueryProxy : BaseProxy, Product.Subsystem.Reporting.IReportQuery
   {
      /// <summary>
      /// The pointers are passed straight to BaseProxy, and no other state is kept.
      /// </summary>
      internal unsafe ReportQueryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }
        /// <summary>
        /// None of the four query arguments is read before the throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportQueryResultSet global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportQuery.Query(uint @reportId, string @fields, string @filter, string @order) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
   }
}
