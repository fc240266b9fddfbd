using System;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Managed wrapper around a native struct reached through a holder; equality goes through the
    /// native comparer.
    /// </summary>
    public class PragueStruct : IUnknownStruct
    {
        protected uint _id;

        protected PragueStruct(IStructHolder holder) {
            _id = 0u;
            Holder = holder;
        }

        /// <summary>
        /// Makes a new native struct of the given id, owned by this wrapper's holder.
        /// </summary>
        protected PragueStruct(uint id)
            : this(NativePragueStruct.Create(id))
        {
        }

        /// <summary>
        /// Copies the native struct into memory owned by a new holder and wraps the copy as the
        /// same runtime type, through its constructor that takes the holder.
        /// </summary>
        public unsafe IUnknownStruct DeepCopyStruct()
        {
            var id = NativeStructInfoAttribute.Get(GetType()).Id;
            IStructHolder copy = NativePragueStruct.Copy(id, NativeValue);
            var result = (IUnknownStruct)Activator.CreateInstance(GetType(),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { copy }, null);
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// The hash is the id field, which the constructor sets to 0, so all instances hash alike
        /// unless a subclass sets _id; this keeps equal objects hashing equal.
        /// </summary>
        public override int GetHashCode() => (int)_id;

        public override unsafe bool Equals(object @object)
        {
            if (@object is not PragueStruct) return false;
            if (this == @object) return true;
            // The same native pointer means the same struct, so the native comparison is skipped.
            if (this.Holder.GetValue() == ((PragueStruct)@object).Holder.GetValue())
            {
                GC.KeepAlive(this);
                return true;
            }

            // The struct type id comes from the NativeStructInfo attribute on the runtime type; a
            // subclass without it cannot be compared.
            var r = NativeStructInfoAttribute.Get(this.GetType()).Id;
            void* l = Holder.GetValue();
            void* t = ((PragueStruct)@object).Holder.GetValue();
            // A native result of 1 means equal; any other value counts as unequal.
            var v = Module1.abpy((cSerializable*)l, (cSerializable*)t, (uint)r, 0U) == 1;
            // Keeps both wrappers alive until the native call has returned, so their native memory
            // cannot be released mid-comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(@object);
            GC.KeepAlive(this);
            return v;
        }

        public virtual unsafe IntPtr Handle
        {
            get
            {
                // The keep-alive below holds this wrapper until the pointer has been read.
                var handle = new IntPtr(NativeValue);
                GC.KeepAlive(this);
                return handle;
            }
        }

        internal unsafe void* NativeValue
        {
            get
            {
                void* value = Holder.GetValue();
                GC.KeepAlive(this);
                return value;
            }
        }

        internal virtual IStructHolder Holder { get; set; }

        /// <summary>
        /// Copies the given struct into this one (an embedded struct is assigned this way).
        /// </summary>
        public unsafe PragueStruct ActualValue
        {
            set
            {
                global::Module1.AssignPragueStruct(NativeStructInfoAttribute.Get(GetType()).Id, NativeValue, value.NativeValue);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public void op_Assign(PragueStruct value)
        {
            ActualValue = value;
        }

        /// <summary>
        /// A new wrapper of the same type over the same holder, so it reads and writes the same
        /// native struct (as the other wrappers' ShallowCopy).
        /// </summary>
        public IUnknownStruct ShallowCopy()
        {
            return (IUnknownStruct)MemberwiseClone();
        }
    }
}
