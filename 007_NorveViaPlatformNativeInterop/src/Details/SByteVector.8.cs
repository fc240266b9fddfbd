/*
 * Exposes a native vector of signed bytes as typed elements, dereferencing item pointers from the
 * base wrapper and comparing items by value.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVector : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
        {
        }

        public override unsafe sbyte this[int index]
        {
            get
            {
                var result = *(sbyte*)this.GetItemPointer(index);
                // Keeps this wrapper reachable until after the raw pointer read, so collection
                // cannot happen mid-access.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(sbyte*)this.GetItemPointer(index) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The return is marshalled as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected override sealed bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
