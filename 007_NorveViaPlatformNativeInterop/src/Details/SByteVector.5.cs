/*
 * Exposes a native signed-byte vector as an indexable collection, reading and writing each element
 * straight through the item pointer the base class supplies.
 */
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
            sbyte l = *(sbyte*)GetItemPointer(index);
            // Keeps this wrapper reachable until the read through the raw pointer has finished.
            System.GC.KeepAlive(this);
            return l;
        }
        
        set
        {
            *(sbyte*)GetItemPointer(index) = value;
            System.GC.KeepAlive(this);
        }
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    protected sealed override bool IsEqual(sbyte l, sbyte r) => l == r;
}
}
