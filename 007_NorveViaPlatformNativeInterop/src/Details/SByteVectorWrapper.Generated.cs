/*
 * Exposes a native vector's elements as signed bytes, reading and writing each one through a
 * pointer from the base class and comparing elements by value.
 */
using global::System;
using global::System.Runtime.InteropServices;
using StructHolder = global::NorveVia.Platform.NativeInterop.Details.IStructHolder;

namespace NorveVia.Platform.NativeInterop.Details
{
  internal sealed class SByteVectorWrapper : PragueVectorWrapper<SByte>
  {
    public unsafe SByteVectorWrapper(StructHolder holder, tag_cVectorApi* vectorHelper)
      : base(holder, vectorHelper)
    {
    }

    public override unsafe SByte this[Int32 index]
    {
      get
      {
        SByte result = *(SByte*)GetItemPointer(index);
        // Keeps this wrapper reachable until the raw pointer access finishes, so it cannot be
        // collected mid-read.
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        *(SByte*)GetItemPointer(index) = value;
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Marshals the result as a one-byte boolean.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected sealed override Boolean IsEqual(SByte l, SByte r)
    {
      return l == r;
    }

  }
}
