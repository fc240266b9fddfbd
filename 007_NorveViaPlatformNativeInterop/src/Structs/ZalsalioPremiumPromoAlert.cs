/*
 * Extends FeaturePromotionAlert with one Boolean, CanPostpone, in a 4-byte slot at offset 1232,
 * and the declared Size is 1240. MarshalAs U1 marks the getter's return value and the setter's
 * parameter as one-byte values.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A4B00U, Size=1240)]
    public class ZalsalioPremiumPromoAlert : Structs.FeaturePromotionAlert
    {
        public virtual Boolean CanPostpone
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var oret = Module1.vmq(Holder, 1232, 4, 0);
                GC.KeepAlive(this);
                return oret;
            }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1232, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
