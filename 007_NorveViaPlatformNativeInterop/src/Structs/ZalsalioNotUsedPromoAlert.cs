/*
 * Extends FeaturePromotionAlert with ShowCount, a 32-bit value at 1232, and SessionId, a 64-bit
 * value at 1240. SessionId ends at 1248, the declared Size.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A4A00U, Size=1248)]
    public class ZalsalioNotUsedPromoAlert : Structs.FeaturePromotionAlert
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
        /// <summary>
        /// SessionId starts at 1240, not 1236, so the 4 bytes after ShowCount are unmapped and the
        /// 64-bit slot sits on an 8-byte boundary.
        /// </summary>
        public virtual UInt64 SessionId
        {
            get
            {
                var oret = Module1.vmm(Holder, 1240, 8, 1);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 1240, 8);
                GC.KeepAlive(this);
            }
        }
    }
}
