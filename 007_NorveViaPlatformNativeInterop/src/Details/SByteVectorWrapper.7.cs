/*
 * Gives signed-byte element access to a native vector: the indexer reads or writes one sbyte at
 * the address from GetItemPointer, and IsEqual compares elements by value.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVectorWrapper : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVectorWrapper(IStructHolder holder, tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }

        public override unsafe sbyte this[int index]
        {
            get
            {
                var result = *((sbyte*)(GetItemPointer(index)));
                // Keeps this wrapper reachable until the raw pointer read has finished, so it
                // can't be collected mid-access.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *((sbyte*)(GetItemPointer(index))) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The return is marshalled as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected sealed override bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
