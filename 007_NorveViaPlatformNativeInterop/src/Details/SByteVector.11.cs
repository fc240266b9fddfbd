/*
 * Exposes a native vector of signed bytes as an indexable sbyte collection by reading and writing
 * raw item pointers from the base wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVector : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper) { }

        public override unsafe sbyte this[int index]
        {
            get
            {
                sbyte result = (*(sbyte*)GetItemPointer(index));
                // Keeps this wrapper reachable until the raw pointer read has finished.
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                (*(sbyte*)GetItemPointer(index)) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Marshals the result as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected sealed override bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
