/*
 * Exposes a native vector of signed bytes through the shared generic wrapper base. Elements are
 * read and written straight through the pointer the base class resolves for each index.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable IDE1006
#pragma warning disable IDE0066
#pragma warning disable CS1591
#pragma warning disable CS8632
#pragma warning disable CS0649
#nullable enable
#pragma warning disable SA1115 // ParameterMustFollowComma
#pragma warning disable CA1031 // Do not catch general exception types
#pragma warning disable SA1601 // ElementsMustBeDocumented
#pragma warning disable SA1602 // EnumerationItemsMustBeDocumented
#pragma warning disable SA1310 // Field names must not contain underscore
#pragma warning disable SA1309 // Field names must not begin with underscore


namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVectorWrapper : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVectorWrapper(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
        {
        }

        public override unsafe sbyte this[int index]
        {
            get
            {
                // The pointer is dereferenced directly, with no copy. GC.KeepAlive keeps this
                // wrapper reachable until after the access, so it cannot be collected or finalized
                // while the raw pointer is still in use.
                var result = *(sbyte*)GetItemPointer(index);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(sbyte*)GetItemPointer(index) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Equality is plain value comparison, and the result is marshalled as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected sealed override bool IsEqual(sbyte l, sbyte r) => l == r;
    }
}
