/*
 * Exposes a native vector of signed bytes through the generic vector wrapper. The indexer reads or
 * writes the byte at the address GetItemPointer gives for an index, and elements compare equal by
 * value.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVectorWrapper : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVectorWrapper(
          IStructHolder holder,
          tag_cVectorApi* vectorHelper)
          : base(holder, vectorHelper)
        {
        }

        public override unsafe sbyte this[int index]
        {
            get
            {
                var result = (*(sbyte*)this.GetItemPointer(index));
                // Keeps the wrapper reachable until after the raw dereference, so it cannot be
                // collected while its pointer is still in use.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(sbyte*)this.GetItemPointer(index) = value;
                GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected sealed override bool IsEqual(
          sbyte l,
          sbyte r)
        {
            return true && l == r;
        }
    }
}
