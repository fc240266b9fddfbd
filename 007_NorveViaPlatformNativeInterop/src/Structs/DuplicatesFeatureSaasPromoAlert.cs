/*
 * Extends TrialTiersFeatureSaasPromoAlert with one 64-bit field, DuplicateFilesSize, at offset
 * 1248. It ends at 1256, the declared Size, and its accessors go through the Module1 64-bit pair
 * and then GC.KeepAlive.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A5C00U, Size=1256)]
    public class DuplicatesFeatureSaasPromoAlert : Structs.TrialTiersFeatureSaasPromoAlert
    {
        public virtual UInt64 DuplicateFilesSize
        {
            get
            {
                var oret = Module1.vmm(Holder, 1248, 8, 0);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 1248, 8);
                GC.KeepAlive(this);
            }
        }
    }
}
