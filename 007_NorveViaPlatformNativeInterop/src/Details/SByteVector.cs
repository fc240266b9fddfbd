/*
 * Reads and writes signed bytes in native memory through the base class's item pointer for an
 * index, and compares items by plain value equality.
 */
using System;
using System.Runtime.InteropServices;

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
                sbyte result = *((sbyte*)GetItemPointer(index));
                // Keeps the wrapper reachable until the raw read finishes, so it cannot be
                // collected while the pointer is still in use.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *((sbyte*)GetItemPointer(index)) = value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override sealed bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
