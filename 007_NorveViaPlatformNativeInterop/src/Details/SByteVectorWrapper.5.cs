/*
 * Reads and writes signed bytes inside a native vector through the element pointer that the base
 * wrapper supplies, and compares elements by plain value equality.
 */
using NorveVia.Platform.NativeInterop.PragueSdk.Managed;

using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details;

internal sealed unsafe class SByteVectorWrapper : PragueVectorWrapper<sbyte>
{
    public SByteVectorWrapper(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper) { }

    public override sbyte this[int index]
    {
        // The KeepAlive call keeps this wrapper reachable until the raw pointer read or write has
        // finished.
        get { var ret = *(sbyte*)GetItemPointer(index); GC.KeepAlive(this); return ret; }
        set { *(sbyte*)GetItemPointer(index) = value; GC.KeepAlive(this); }
    }

    /// <summary>
    /// The result marshals as a one-byte boolean.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected sealed override bool IsEqual(sbyte l, sbyte r) => l == r;
}
