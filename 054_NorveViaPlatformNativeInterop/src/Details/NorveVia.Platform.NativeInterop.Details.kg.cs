using eka;
using eka.types;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct kg
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public cb* GetValue()
	{
		return (cb*)m_value.GetValue();
	}

        private IStructHolder m_value;
        /// <summary>
        /// The pointer is read through GetValue rather than taken from m_value directly.
        /// </summary>
        public unsafe cb* value()
        {
            return GetValue();
        }
    }
}
