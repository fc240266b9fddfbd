/*
 * Exposes a native vector as sbyte elements: the indexer reads and writes through the base class's
 * item pointer, and IsEqual supplies plain value comparison.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.UI.Framework.Eka.NativeServices;

    internal sealed unsafe class SByteVectorWrapper : PragueVectorWrapper<sbyte>
    {
        public SByteVectorWrapper(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
        {
        }

        public override sbyte this[int index]
        {
            get
            {
                sbyte _result = *(sbyte*)GetItemPointer(index);
                // Keeps this wrapper alive until the raw pointer read finishes, so it is not
                // collected mid-access.
                GC.KeepAlive(this);
                return _result;
            }
            set
            {
                *(sbyte*)GetItemPointer(index) = value; GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
