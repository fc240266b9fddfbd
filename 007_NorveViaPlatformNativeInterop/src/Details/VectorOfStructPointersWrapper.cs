/*
 * Presents a native vector whose slots hold pointers to serializable objects as a list of
 * PragueStruct values. Reading an index wraps the pointer stored in that slot in a new struct
 * through StructFactory. Writing passes the value's native object to the slot's assign call and
 * turns a failing return code into an exception. Two items are compared by their native address.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class VectorOfStructPointersWrapper : PragueVectorWrapper<PragueStruct>
    {
        #region Constructors

        public unsafe VectorOfStructPointersWrapper(
            IStructHolder holder,
            tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }
        #endregion

        #region PragueVectorWrapper<T> Members
        public override unsafe PragueStruct this[int index]
        {
            set
            {
                var obj = (NativeItemPointer*)this.GetItemPointer(index);
                var rc = obj->assign(((cSerializable*)(value.Holder.GetValue())), false);
                RemotingErrorPolicy.ProcessPragueError(rc);
                // A code with the sign bit set, such as 0x80000005, is a failure; if
                // ProcessPragueError returns for it, the exception names the call and prints the
                // code in hex.
                if ((rc & int.MinValue) != 0)
                {
                    var details = string.IsNullOrEmpty(
                        string.Empty) ? string.Empty
                        : string.Format("Details: {0}.", string.Empty);
                    throw new InvalidOperationException(
                        string.Format("Prague error: {0} return 0x{1:X}. {2}",
                        "itemPointer->assign(static_cast<cSerializable*>(value->Holder->GetValue()), false )", rc, details));
                }
                GC.KeepAlive(this);
            }

            get
            {
                var result = (PragueStruct)StructFactory.Create(
                    (void*)((NativeItemPointer*)this.GetItemPointer(index))->get());
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion

        #region Private methods
        [return: MarshalAs(UnmanagedType.U1)]
        protected override unsafe sealed bool IsEqual(PragueStruct l, PragueStruct r)
        {
            // Items are equal when they share a native address, not when their contents match.
            var result = l.Holder.GetValue() == r.Holder.GetValue();
            GC.KeepAlive(this);
            return result;
        }
        #endregion
    }
}
