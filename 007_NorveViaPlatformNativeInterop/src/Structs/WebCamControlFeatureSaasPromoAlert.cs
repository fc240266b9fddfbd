/*
 * Extends TrialTiersFeatureSaasPromoAlert with one string, AppName, held in a 16-byte slot at
 * 1248. The slot reaches 1264, the declared Size, and reads and writes go through the Module1
 * string helpers.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A4600U, Size=1264)]
    public class WebCamControlFeatureSaasPromoAlert : Structs.TrialTiersFeatureSaasPromoAlert
    {
        public virtual String AppName
        {
            get
            {
                var oret = Module1.vmo(Holder, 1248, 16, 0);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 1248, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
