/*
 * Declares a native report query. Query takes a numeric report id plus field, filter and order
 * strings, and it returns a result set object that is read through IReportQueryResultSet.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Serialization;
using NorveVia.Platform.NativeInterop.StructConversions;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
   // Interface product.subsystem.reporting.ReportQuery Id:41367567
   [Interface(Id = 0x41367567)]
   public interface IReportQuery: UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
   {
      /// <summary>
      /// The three strings are passed as plain text, and the interface applies no format or check
      /// to them.
      /// </summary>
      Product.Subsystem.Reporting.IReportQueryResultSet Query(UInt32 reportId, String fields, String filter, String order);
   }
}
