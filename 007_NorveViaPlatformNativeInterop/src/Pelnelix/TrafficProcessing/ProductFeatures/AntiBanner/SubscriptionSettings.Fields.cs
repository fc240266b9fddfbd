// The subscription id of the ad-blocking subscription settings record, which its Equals compares and the
// ad-blocking settings set on the records they add, and the new-record constructor they use. The layout
// is inferred: Enabled stays at offset 0 and the 4-byte id follows at 4. The real offset is not known.
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
    public partial class SubscriptionSettings
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public SubscriptionSettings()
            : this(NativePragueStruct.Create(1254157998U))
        {
        }

        public unsafe uint Subscription
        {
            get
            {
                uint result = *(uint*)((byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 4) = value;
                GC.KeepAlive(this);
            }
        }
    }
}
