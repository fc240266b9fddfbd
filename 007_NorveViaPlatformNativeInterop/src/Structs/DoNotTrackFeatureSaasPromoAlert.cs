/*
 * Extends TrialTiersFeatureSaasPromoAlert with four 32-bit values packed back to back:
 * SocialNetworks, WebAnalytics, AdvertisingAgency and WebBugs at 1248, 1252, 1256 and 1260. The
 * last one ends at 1264, the declared Size. Each accessor reads or writes its own slot through
 * Holder and then calls GC.KeepAlive(this).
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A4400U, Size=1264)]
    public class DoNotTrackFeatureSaasPromoAlert : Structs.TrialTiersFeatureSaasPromoAlert
    {
        public virtual UInt32 SocialNetworks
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
        public virtual UInt32 WebAnalytics
        {
            get
            {
                // The last getter argument rises from 0 to 3 in the order the properties are
                // declared. The setters never pass it.
                var oret = Module1.vms(Holder, 1252, 4, 1);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 1252, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 AdvertisingAgency
        {
            get
            {
                var oret = Module1.vms(Holder, 1256, 4, 2);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 1256, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 WebBugs
        {
            get
            {
                var oret = Module1.vms(Holder, 1260, 4, 3);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 1260, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
