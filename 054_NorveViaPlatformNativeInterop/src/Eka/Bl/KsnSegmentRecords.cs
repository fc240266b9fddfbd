using System;

// The segment field that the Equals of the switched-segment records compares (4 bytes at offset 0,
// before the name at the next pointer-aligned offset), and the narrow-string read their name getters call.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class AskSwitchedKSNSegmentRequest
    {
        public unsafe KsnSegment KsnSegment
        {
            get
            {
                KsnSegment result = (KsnSegment) (*(UInt32 *) m_holder.GetValue()); GC.KeepAlive(this); return result;
            }
        }

        private static unsafe sbyte* GetNarrowChars(eka.types.basic_string_char* value) => Module1.GetNarrowChars(value);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public partial class SwitchedKSNSegmentData
    {
        public unsafe KsnSegment KsnSegment
        {
            get
            {
                KsnSegment result = (KsnSegment) (*(UInt32 *) m_holder.GetValue()); GC.KeepAlive(this); return result;
            }
        }

        private static unsafe sbyte* GetNarrowChars(eka.types.basic_string_char* value) => Module1.GetNarrowChars(value);
    }
}
