using eka;
using eka.types;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct kf
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public qu* GetValue()
	{
		return (qu*)m_value.GetValue();
	}

        private IStructHolder m_value;
        /// <summary>
        /// This accessor and op_Implicit both call GetValue, so they always yield the same pointer.
        /// </summary>
        public unsafe qu* value()
        {
            return GetValue();
        }

        public unsafe qu* op_Implicit()
        {
            return GetValue();
        }

        /// <summary>
        /// Returns the stored holder itself rather than the pointer it yields.
        /// </summary>
        public IStructHolder holder()
        {
            return m_value;
        }
    }
}
