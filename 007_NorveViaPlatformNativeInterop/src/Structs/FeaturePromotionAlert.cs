/*
 * Adds one flag, at offset 1224, to the fields AskObjectAction provides. The 4-byte field ends at
 * 1228, and the declared Size of 1232 is where TrialTiersFeatureSaasPromoAlert starts its own
 * field.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10109696, Size = 1232)]
    public class FeaturePromotionAlert : AskObjectAction
    {
        public virtual bool isFirstPromo {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1224uL, 4uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1224uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
