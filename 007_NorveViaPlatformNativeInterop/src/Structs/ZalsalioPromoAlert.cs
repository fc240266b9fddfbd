/*
 * Extends FeaturePromotionAlert with a 32-bit ShowCount at 1232 and a 16-byte string slot,
 * DetectedBrowserName, at 1240. The string slot ends at 1256, the declared Size.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A4900U, Size=1256)]
    public class ZalsalioPromoAlert : Structs.FeaturePromotionAlert
    {
        public virtual UInt32 ShowCount
        {
            get
            {
                var oret = Module1.vms(Holder, 1232, 4, 0);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 1232, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual String DetectedBrowserName
        {
            get
            {
                // The string starts at 1240 rather than 1236, so neither property maps bytes 1236
                // to 1239.
                var oret = Module1.vmo(Holder, 1240, 16, 1);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 1240, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
