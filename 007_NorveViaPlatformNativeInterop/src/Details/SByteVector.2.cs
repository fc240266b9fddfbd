/*
 * Exposes a native vector of signed bytes as an indexable sbyte collection, reading and writing
 * elements through raw pointers from the base wrapper.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
namespace NorveVia.Platform.NativeInterop.Details
{
internal sealed class SByteVector: PragueVectorWrapper<sbyte>
{
    public unsafe SByteVector(IStructHolder holder, tag_cVectorApi *vectorHelper):
        base(holder, vectorHelper)
    {
    }

    public unsafe override sbyte this[int index]
    {
        get
        {
            sbyte item = *(sbyte*)GetItemPointer(index);
            // Keeps the wrapper reachable until the pointer read has finished, so it cannot be
            // collected mid-access.
            GC.KeepAlive(this);
            return item;
        }
        set
        {
            *(sbyte*)GetItemPointer(index) = value;
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Marshals the result as a one-byte boolean.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected sealed override bool IsEqual(sbyte l, sbyte r) => l == r;
}

}
