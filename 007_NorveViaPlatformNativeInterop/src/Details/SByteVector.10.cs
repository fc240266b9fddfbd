/*
 * Gives indexed sbyte read and write access to native vector storage by dereferencing the base
 * wrapper's item pointer, and supplies element equality for the base class.
 */
using System;
using static NorveVia.Platform.NativeInterop.NativeInteropCommon;
namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVector : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper) { }
        public override unsafe sbyte this[Int32 index]
        {
            get
            {
                sbyte r = *(sbyte*)GetItemPointer(index);
                // Keeps this wrapper reachable until after the raw pointer read, so the garbage
                // collector cannot reclaim it mid-access.
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                (*(sbyte*)GetItemPointer(index)) = value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Marshals the result as a one-byte value when it crosses to native code.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected sealed override bool IsEqual(sbyte l, sbyte r) => l == r;
    }
}
