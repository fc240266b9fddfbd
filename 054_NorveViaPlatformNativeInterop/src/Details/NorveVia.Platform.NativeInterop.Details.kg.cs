using eka;
using eka.types;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct kg
    {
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
