using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVector : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVector(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper) { }

        public unsafe override sbyte this[int index]
        {
            get
            {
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

        [return: MarshalAs(UnmanagedType.U1)]
        protected sealed override bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
