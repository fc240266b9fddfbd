/*
 * Exposes a native vector of signed bytes as an indexable managed collection, reading and writing
 * each element through a raw pointer obtained from the base wrapper's item lookup.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SignedByteVector : PragueVectorWrapper<sbyte>
    {
        public unsafe SignedByteVector(IStructHolder holder,
                                tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }

        public override unsafe sbyte this[int index]
        {
            get
            {
                sbyte retVal = *(sbyte*)GetItemPointer(index);
                // Keeps this wrapper reachable until the pointer has been dereferenced, so it
                // cannot be collected mid-access.
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                *(sbyte*)GetItemPointer(index) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The comparison result is marshalled as a one-byte value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected sealed override bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
