/*
 * Reads and writes signed bytes in a natively held vector by casting the base class's item
 * pointer, and supplies value equality for sbyte elements.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVectorAccessor : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVectorAccessor(IStructHolder holder, tag_cVectorApi* vectorHelper) :
            base(holder, vectorHelper)
        {
        }

        public override unsafe sbyte this[int index]
        {
            get
            {
                sbyte result = *((sbyte*)GetItemPointer(index));
                // Keeps this wrapper reachable until after the raw pointer is read, so it is not
                // collected mid-access.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *((sbyte*)GetItemPointer(index)) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Marshals the result as a one-byte boolean.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        protected override sealed bool IsEqual(sbyte l, sbyte r)
        {
            return l == r ? true : false;
        }
    }
}
