// The RecommendationCustomization fields that its Equals (RecommendationCustomization.cs) compares and no
// part declares. The layout is inferred from that file's offsets: the recommendation id (a 32-byte native
// text) at 0x24 and the optional recommendation at 76, so the 4-byte type stands at 68 and the 4-byte
// display settings at 72.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public partial class RecommendationCustomization
    {
        public unsafe RecommendationType RecommendationType
        {
            get
            {
                var result = (RecommendationType)(*(uint*)((byte*)m_holder.GetValue() + 68));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe RecommendationDisplaySettings DisplaySettings
        {
            get
            {
                var result = (RecommendationDisplaySettings)(*(uint*)((byte*)m_holder.GetValue() + 72));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
