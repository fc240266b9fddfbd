// The field that ProductFeatureInfo's Equals compares and no file declares: the feature's state and the
// reasons that block it, the record right after the 32-byte feature name (offset 32: the layout is inferred).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class ProductFeatureInfo
    {
        public unsafe ProductFeatureStateAndReason Status
        {
            get { var value = new ProductFeatureStateAndReason(m_holder, (byte*)GetNativeValue() + 32); GC.KeepAlive(this); return value; }
        }
    }
}
