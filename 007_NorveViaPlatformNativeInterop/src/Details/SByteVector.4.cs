/*
 * Exposes a native vector's sbyte elements through an indexer that reads and writes each element
 * via a raw pointer from the base wrapper.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    using System;

    internal sealed class SByteVector
        : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVector(
            IStructHolder holder,
            tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }

        public override unsafe sbyte this[int index]
        {
            get
            {
                var retVal = *(sbyte*)this.GetItemPointer(index);
                // Keeps this wrapper reachable until after the pointer is dereferenced, so it is
                // not collected mid-access.
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                *(sbyte*)this.GetItemPointer(index) = value;
                GC.KeepAlive(this);
            }
        }

        protected sealed override bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
