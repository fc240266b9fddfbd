/*
 * Declares the operations on a query's result set: Reset, Next, Skip and Count. Next receives the
 * caller's record list by ref, so an implementation may fill it or replace it outright. Skip and
 * Count work with 64-bit counts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Serialization;
using NorveVia.Platform.NativeInterop.StructConversions;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
   // Interface product.subsystem.reporting.ReportQueryResultSet Id:EE4BA8D4
   [Interface(Id = 0xEE4BA8D4)]
   public interface IReportQueryResultSet: UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
   {
      /// <summary>
      /// Each boolean result is marshalled as one byte through U1.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      Boolean Reset();
      [return: MarshalAs(UnmanagedType.U1)]
      Boolean Next(ref IList<Product.Subsystem.Reporting.ReportQueryResultSetRecord> records);
      [return: MarshalAs(UnmanagedType.U1)]
      Boolean Skip(UInt64 count);
      UInt64 Count();
   }
}
