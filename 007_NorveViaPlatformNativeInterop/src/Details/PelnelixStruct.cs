using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Base of the wrappers over native pelnelix structs. The struct lives in the holder's memory,
    /// either owned by the holder or as a field inside a struct that another holder owns; the id
    /// is the struct's NativeStructInfo id.
    /// </summary>
    public class PelnelixStruct : Structs.IUnknownStruct
    {
        protected IStructHolder m_holder;

        protected PelnelixStruct(IStructHolder holder, uint id)
        {
            m_holder = holder;
        }

        protected unsafe PelnelixStruct(IStructHolder owner, void* pointer, uint id)
            : this(new StructHolderFieldReference(owner, pointer), id)
        {
        }

        protected unsafe void* GetNativeValue()
        {
            var value = m_holder.GetValue();
            GC.KeepAlive(this);
            return value;
        }

        /// <summary>
        /// A new wrapper of the same type over the same holder, so it reads and writes the same
        /// native struct.
        /// </summary>
        public Structs.IUnknownStruct ShallowCopy()
        {
            return (Structs.IUnknownStruct)MemberwiseClone();
        }
    }
}
