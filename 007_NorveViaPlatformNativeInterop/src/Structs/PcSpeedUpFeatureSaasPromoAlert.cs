/*
 * Extends TrialTiersFeatureSaasPromoAlert with two 64-bit fields: JunkFilesTotalSize at 1248 and
 * RegistryProblemsCount at 1256. They end at 1264, the declared Size.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A5E00U, Size=1264)]
    public class PcSpeedUpFeatureSaasPromoAlert : Structs.TrialTiersFeatureSaasPromoAlert
    {
        public virtual UInt64 JunkFilesTotalSize
        {
            get
            {
                // Getters pass running indexes 0 and 1 in declaration order. Setters take only the
                // value, Holder, the offset and the width.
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
        public virtual UInt64 RegistryProblemsCount
        {
            get
            {
                var oret = Module1.vmm(Holder, 1256, 8, 1);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 1256, 8);
                GC.KeepAlive(this);
            }
        }
    }
}
