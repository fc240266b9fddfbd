/*
 * Exposes a native vector of signed bytes as an indexable sbyte collection by reading and writing
 * through item pointers from the base wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details;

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
            sbyte result = *(sbyte*)(void*)GetItemPointer(index);
            // Keeps this wrapper reachable until after the raw pointer read finishes.
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            *(sbyte*)(void*)GetItemPointer(index) = value;
            GC.KeepAlive(this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected sealed override bool IsEqual(sbyte l, sbyte r) => l == r;
}
