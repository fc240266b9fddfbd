/*
 * Extends TrialTiersFeatureSaasPromoAlert with one 32-bit count, UpdatesFound, at offset 1248. The
 * declared Size is 1256, so bytes 1252 to 1255 carry no property here.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A4700U, Size=1256)]
    public class PatchManagementFeatureSaasPromoAlert : Structs.TrialTiersFeatureSaasPromoAlert
    {
        public virtual UInt32 UpdatesFound
        {
            get
            {
                var oret = Module1.vms(Holder, 1248, 4, 0);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 1248, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
