/*
 * Wraps a native record that extends FeaturePromotionAlert with one 32-bit field,
 * DetectActionType, at offset 1232. Both accessors go through Holder and a Module1 helper, then
 * call GC.KeepAlive.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A6000U, Size=1240)]
    public class DetectPasskeyPromoAlert : Structs.FeaturePromotionAlert
    {
        public virtual UInt32 DetectActionType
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
    }
}
