/*
 * Exposes a native vector of signed bytes as an indexable managed collection, reading and writing
 * each element through a raw pointer that GetItemPointer computes from the index.
 */
using System;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVector : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVector(IStructHolder holder, tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }

        public override unsafe sbyte this[int index]
        {
            get
            {
                var ret = *(sbyte*)GetItemPointer(index);
                // Keeps this wrapper reachable until the dereference above finishes, because the
                // GC does not track the raw pointer from GetItemPointer.
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                *(sbyte*)GetItemPointer(index) = value;
                GC.KeepAlive(this);
            }
        }
        protected sealed override bool IsEqual(sbyte l, sbyte r) => l == r;
    }
}
