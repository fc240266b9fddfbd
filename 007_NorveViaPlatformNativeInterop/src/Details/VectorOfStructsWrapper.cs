/*
 * Presents a native vector whose slots hold structs inline as a list of T. Reading an index copies
 * nothing: the returned struct's holder is a StructHolderVectorItem that asks the wrapper for the
 * slot pointer each time it is read, so later writes to that slot show through it. Writing copies
 * the value's native struct into the slot through Module1.AssignPragueStruct. That call is
 * selected by the struct id on T's NativeStructInfoAttribute.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class VectorOfStructsWrapper<T> : PragueVectorWrapper<T> where T : PragueStruct
    {
        public override unsafe T this[int index]
        {
            get
            {
                // The index is not checked here; it is stored in the holder and resolved on each
                // GetValue call.
                var result = (T)StructFactory.Create(new StructHolderVectorItem(index, this));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The slot holds the struct inline, so the value is copied into it by the native
                // serializer of the item type's struct id.
                global::Module1.AssignPragueStruct(NativeStructInfoAttribute.Get(typeof(T)).Id, GetItemPointer(index), value.Holder.GetValue());
                // Keeps the source struct, and so its holder, reachable until the native copy has
                // returned.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe VectorOfStructsWrapper(
            IStructHolder holder,
            tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }

        // The form the Module1 field getters call: the vector API address as the 32-bit value they
        // read from the field info.
        public unsafe VectorOfStructsWrapper(IStructHolder holder, int vectorHelper)
            : this(holder, (tag_cVectorApi*)vectorHelper)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override unsafe sealed bool IsEqual(T l, T r)
        {
            // Two items made for the same slot resolve to the same address and so compare equal.
            var result = l.Holder.GetValue() == r.Holder.GetValue();
            GC.KeepAlive(this);
            return result;
        }

        private class StructHolderVectorItem : IStructHolder
        {
            public StructHolderVectorItem(int index, VectorOfStructsWrapper<T> vectorWrapper)
            {
                m_index = index;
                m_vectorWrapper = vectorWrapper;
            }

            /// <summary>
            /// Calls GetItemPointer afresh every time rather than caching the address, so the
            /// result reflects the vector's storage at the moment of the call.
            /// </summary>
            public virtual unsafe void* GetValue()
            {
                var result = m_vectorWrapper.GetItemPointer(m_index);
                GC.KeepAlive(this);
                return result;
            }

            private int m_index;
            private VectorOfStructsWrapper<T> m_vectorWrapper;

            #region IDisposable Members

            private void ReleaseWrapper()
            {
                m_vectorWrapper = null;
            }

            /// <summary>
            /// Dropping the wrapper reference is the only cleanup; with false it leaves the
            /// reference in place.
            /// </summary>
            protected virtual void Dispose(
                [MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
            {
                if (!disposeManagedResources)
                {
                    return;
                }

                m_vectorWrapper = null;
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
            #endregion
        }
    }
}
