/*
 * Gives signed-byte element access to a native vector. The indexer reads or writes one byte at the
 * address that the base class's GetItemPointer returns for an index. IsEqual compares two elements
 * by value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Serialization;
using NorveVia.Platform.NativeInterop.StructConversions;

namespace NorveVia.Platform.NativeInterop.Details
{
   // Represents a vector
   internal sealed class SByteVectorWrapper: PragueVectorWrapper<SByte>
   {
      public unsafe SByteVectorWrapper(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
      {
      }
      public override unsafe SByte this[Int32 index]
      {
         get
         {
            SByte value = *(SByte*)GetItemPointer(index);
            // KeepAlive after the dereference keeps this wrapper, and so its holder, reachable
            // until the raw pointer read has finished.
            GC.KeepAlive(this);
            return value;
         }
         set
         {
            *(SByte*)GetItemPointer(index) = value;
            GC.KeepAlive(this);
         }
      }
      [return: MarshalAs(UnmanagedType.U1)]
      protected sealed override Boolean IsEqual(SByte l, SByte r)
      {
         return l == r;
      }
   }
}
