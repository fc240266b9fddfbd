/*
 * Exposes a native signed-byte vector through the generic wrapper, reading and writing each
 * element via a raw pointer and comparing elements by value.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Details {
    internal sealed unsafe class SByteVectorWrapper: PragueVectorWrapper<sbyte> {
        public SByteVectorWrapper(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper) { }

        public override sbyte this[int index] {
            // GC.KeepAlive keeps this wrapper reachable until after the pointer is dereferenced,
            // so it cannot be collected mid-access.
            get { sbyte ret = *(sbyte*)GetItemPointer(index); GC.KeepAlive(this); return ret; }
            set { *(sbyte*)GetItemPointer(index) = value; GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected sealed override bool IsEqual(sbyte l, sbyte r) => (l == r);
    }

    
}
