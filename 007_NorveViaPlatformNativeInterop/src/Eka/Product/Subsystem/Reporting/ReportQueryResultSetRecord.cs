/*
 * Wraps a native report record held in an IStructHolder. Id reads the first eight bytes of the
 * native memory, and the Data field sits at offset 8. TryGetDataCopy runs a Module1 test on that
 * field before converting it to an EkaStruct. Equals compares Id first and only then compares the
 * two Data fields through Module1.tov. Every accessor ends with KeepAlive so that the holder's
 * memory outlives the raw pointer use.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Serialization;
using NorveVia.Platform.NativeInterop.StructConversions;
using NorveVia.Platform.NativeInterop.Structs;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
   // Structure product.subsystem.reporting.ReportQueryResultSetRecord Id:0EA14424
   [NativeStructInfo(Id = 0x0EA14424)]
   public class ReportQueryResultSetRecord : EkaStruct, IUnknownStruct
   {
      /// <summary>
      /// The fixed id 0x0EA14424 matches the NativeStructInfo attribute. The protected constructors
      /// let derived types pass a different id.
      /// </summary>
      internal ReportQueryResultSetRecord(IStructHolder holder) : base(holder, 0x0EA14424)
      {
      }
      internal unsafe ReportQueryResultSetRecord(IStructHolder owner, void* pointer) : base(owner, pointer, 0x0EA14424)
      {
      }
      protected unsafe ReportQueryResultSetRecord(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
      {
      }
      protected ReportQueryResultSetRecord(IStructHolder holder, UInt32 id) : base(holder, id)
      {
      }
      /// <summary>
      /// Returns the holder's memory as the typed native struct pointer, without copying it.
      /// </summary>
      internal unsafe product.subsystem.reporting.ReportQueryResultSetRecord* v()
      {
         return (product.subsystem.reporting.ReportQueryResultSetRecord*)m_holder.GetValue();
      }
      public unsafe UInt64 Id
      {
         get
         {
            // The value is stored signed and cast to unsigned in the default unchecked context.
            // For example, a stored -1 reads as 18446744073709551615.
            Int64 value = *(Int64*)m_holder.GetValue();
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (UInt64)value;
         }
         set
         {
            *(Int64*)m_holder.GetValue() = (Int64)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
         }
      }
      /// <summary>
      /// If Module1.aczi returns false for the field at offset 8, the method returns false and
      /// value is default. Otherwise value comes from Module1.tou on that same field.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe Boolean TryGetDataCopy(out EkaStruct value)
      {
         // cidl_tag_cQueryResultSetRecord::Data [Offset=8]
         if (!Module1.aczi((eka.cl*)((IntPtr)m_holder.GetValue() + 8)))
         {
            GC.KeepAlive(this);
            value = default;
            return false;
         }
         // The holder pointer is fetched again here, and the offset 8 address is rebuilt from it.
         product.subsystem.reporting.ReportQueryResultSetRecord* thisStructT0 = (product.subsystem.reporting.ReportQueryResultSetRecord*)m_holder.GetValue();
         value = Module1.tou((eka.cl*)((IntPtr)thisStructT0 + 8));
         GC.KeepAlive(this);
         GC.KeepAlive(this);
         return true;
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public override unsafe Boolean Equals(Object obj)
      {
         // A null argument or an object of another type is never equal to a record.
         if (obj == null)
         {
            return false;
         }
         ReportQueryResultSetRecord otherT = obj as ReportQueryResultSetRecord;
         if (otherT == null)
         {
            return false;
         }
         Boolean result;
         // The cheap Id comparison runs first, so Module1.tov is called only when the two Ids
         // match.
         if (Id == otherT.Id)
         {
            // cidl_tag_cQueryResultSetRecord::Data [Offset=8]
            eka.cl* asStructL = (eka.cl*)((IntPtr)otherT.m_holder.GetValue() + 8);
            result = Module1.tov((eka.cl*)((IntPtr)m_holder.GetValue() + 8), asStructL);
         }
         else
         {
            result = false;
         }
         GC.KeepAlive(this);
         // KeepAlive on obj is needed because a raw pointer into the other record's holder was
         // used above.
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return result;
      }
   }
}
