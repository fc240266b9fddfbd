using System;
using System.Reflection;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Base of the generated wrappers over native eka structs. A wrapper owns no copy of the data:
    /// every field is read and written in the native record that m_holder gives, and the id is the
    /// native struct id of the runtime type (the one its NativeStructInfo attribute names).
    /// </summary>
    public class EkaStruct : IEkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Gives the native record. Generated wrappers read it directly and also from other
        /// wrappers (value.m_holder), and hand it on to the views over nested fields.
        /// </summary>
        protected internal IStructHolder m_holder;

        private readonly uint m_id;

        /// <summary>
        /// Wraps the record that the holder gives; the holder owns that memory.
        /// </summary>
        protected EkaStruct(IStructHolder holder, uint id)
        {
            m_holder = holder;
            m_id = id;
        }

        /// <summary>
        /// Wraps a record that lies at pointer inside the memory of owner (a nested struct field or
        /// a vector item); the owner is kept alive as long as this wrapper.
        /// </summary>
        protected unsafe EkaStruct(IStructHolder owner, void* pointer, uint id)
            : this(new StructHolderFieldReference(owner, pointer), id)
        {
        }

        /// <summary>
        /// A new native record of the runtime type's struct, the one its NativeStructInfo attribute
        /// names: the wrappers that declare no constructor of their own are made this way.
        /// </summary>
        protected EkaStruct()
        {
            m_id = NativeStructInfoAttribute.Get(GetType()).Id;
            m_holder = NativePragueStruct.Create(m_id);
        }

        protected internal unsafe void* GetNativeValue()
        {
            void* value = m_holder.GetValue();
            GC.KeepAlive(this);
            return value;
        }

        internal unsafe void* NativeValue => GetNativeValue();

        /// <summary>The struct's native serializer id (its NativeStructInfo Id).</summary>
        public uint SerId => m_id;

        /// <summary>
        /// The generated wrappers compare their fields in their own Equals. Here two wrappers are
        /// equal when they are one object, or when they wrap the same native record as the same
        /// struct.
        /// </summary>
        public override unsafe bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj is not EkaStruct other || other.m_id != m_id)
            {
                return false;
            }
            bool result = GetNativeValue() == other.GetNativeValue();
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// Wrappers that are equal by their fields are of one struct, so the struct id keeps equal
        /// wrappers hashing alike.
        /// </summary>
        public override int GetHashCode() => (int)m_id;

        /// <summary>
        /// Copies the whole record, nested vectors and strings included, into memory owned by a new
        /// holder, and wraps the copy as the same runtime type. Changes to the copy leave this
        /// record as it is.
        /// </summary>
        public unsafe IEkaStruct DeepCopyEkaStruct()
        {
            IStructHolder copy = NativeEkaStructCopy.Copy(m_id, GetNativeValue());
            EkaStruct result = WrapAsThisType(copy);
            GC.KeepAlive(this);
            return result;
        }

        public IUnknownStruct DeepCopyStruct() => (IUnknownStruct)DeepCopyEkaStruct();

        /// <summary>
        /// A new wrapper of the same runtime type over the same record: changes made through
        /// either one are seen by both. The wrappers that declare the Structs.IUnknownStruct
        /// interface take it from here.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Structs.IUnknownStruct ShallowCopy()
        {
            return (NorveVia.Platform.NativeInterop.Structs.IUnknownStruct)WrapAsThisType(m_holder);
        }

        /// <summary>
        /// This record seen as the struct T (the request queues hand their requests on as plain
        /// EkaStruct): a wrapper of T over the same record. The record must be of T's struct.
        /// </summary>
        public T Cast<T>() where T : EkaStruct
        {
            if (this is T typed)
            {
                return typed;
            }
            if (NativeStructInfoAttribute.Get(typeof(T)).Id != m_id)
            {
                throw new InvalidCastException($"Struct 0x{m_id:X8} is no {typeof(T).Name}.");
            }
            return (T)Activator.CreateInstance(
                typeof(T),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null,
                new object[] { m_holder },
                null);
        }

        // Every generated wrapper has a constructor that takes the holder alone.
        private EkaStruct WrapAsThisType(IStructHolder holder)
        {
            return (EkaStruct)Activator.CreateInstance(
                GetType(),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null,
                new object[] { holder },
                null);
        }
    }
}
