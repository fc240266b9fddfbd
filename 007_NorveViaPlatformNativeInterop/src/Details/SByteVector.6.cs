/*
 * Exposes a native signed-byte vector by index: each get or set goes through the pointer
 * GetItemPointer returns, and elements compare by value.
 */
using System;
using System.Runtime.InteropServices;
using eka;
namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVector : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVector(IStructHolder holder, tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }
        public unsafe override sbyte this[int index]
        {
            get
            {
                var val = *(sbyte*)GetItemPointer(index);
                // Keeps the wrapper reachable until the raw pointer has been dereferenced, so it
                // cannot be collected mid-access.
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                *(sbyte*)GetItemPointer(index) = value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected sealed override bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }

    }
}
