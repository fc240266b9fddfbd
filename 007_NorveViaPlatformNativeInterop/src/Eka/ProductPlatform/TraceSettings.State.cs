using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class TraceSettings
    {
        /// <summary>
        /// A new native record of this struct, which the trace settings service fills through Get.
        /// </summary>
        public TraceSettings()
        {
        }

        /// <summary>
        /// The first field, at offset 0, before TraceLevel at 4: a 32-bit value like the four after it.
        /// </summary>
        public unsafe TraceState TraceState
        {
            get
            {
                var value = (TraceState)(*(uint*)m_holder.GetValue());
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)m_holder.GetValue() = (uint)value;
                GC.KeepAlive(this);
            }
        }
    }
}
