using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// [Eng]Typed reference to a native structure kept by a struct holder.
    /// </summary>
    internal unsafe partial struct StructHolderRef
    {
        /// <summary>
        /// Holder that owns the native memory. Pointers returned by GetValue stay valid only while
        /// it is alive.
        /// </summary>
        private IStructHolder m_value;

        /// <summary>
        /// Marked SpecialName so it acts as the implicit conversion to the raw structure pointer.
        /// </summary>
        [SpecialName]
        public eka.types.StructValue* op_Implicit()
        {
            return GetValue();
        }

        public IStructHolder holder()
        {
            return m_value;
        }
    }

    /// <summary>
    /// [Eng]Typed reference to a native structure kept by a struct holder.
    /// </summary>
    internal unsafe partial struct ConstStructHolderRef
    {
        private IStructHolder m_value;

        /// <summary>
        /// Read-only counterpart of the conversion, yielding a const structure pointer.
        /// </summary>
        [SpecialName]
        public eka.types.ConstStructValue* op_Implicit()
        {
            return GetValue();
        }

        public IStructHolder holder()
        {
            return m_value;
        }
    }

    /// <summary>
    /// [Eng]Typed reference to a native value kept by a struct holder.
    /// </summary>
    internal unsafe partial struct ValueStructHolderRef
    {
        private IStructHolder m_value;

        /// <summary>
        /// Same pointer as the implicit conversion, exposed as an ordinary call.
        /// </summary>
        public eka.types.HeldValue* value()
        {
            return GetValue();
        }

        [SpecialName]
        public eka.types.HeldValue* op_Implicit()
        {
            return GetValue();
        }

        public IStructHolder holder()
        {
            return m_value;
        }
    }
}
