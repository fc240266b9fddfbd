/*
 * Gives typed signed-byte element access over a native vector: the indexer reads or writes one
 * SByte at the address that the base class's GetItemPointer returns, and IsEqual gives the base
 * class plain value equality.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements PragueVectorWrapper class instantiation for type 'System.SByte'.
/// </summary>
internal sealed class SByteVectorWrapper : PragueVectorWrapper<SByte>
{
    public unsafe SByteVectorWrapper (IStructHolder holder, tag_cVectorApi* vectorHelper) : base (holder, vectorHelper) { }



    public override unsafe SByte this[int index]
    {
        get
        {
            var result = *(SByte*)GetItemPointer(index);
            // Keeps the wrapper from being collected until the raw pointer read has finished.
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            *(SByte*)GetItemPointer(index) = value;
            // As in the getter, keeps the wrapper reachable until the write through the pointer
            // has finished.
            GC.KeepAlive(this);
        }
    }


    [return: MarshalAs(UnmanagedType.U1)]
    protected sealed override bool IsEqual(SByte l, SByte r)
    {
        return l == r ? true : false;
    }
}
}
