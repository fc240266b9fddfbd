/*
 * Adds one read-only list of uint to FeaturePromotionAlert at offset 1232, that class's declared
 * Size; the list ends at 1248, this record's declared Size.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10114816, Size = 1248)]
    public class TrialTiersFeatureSaasPromoAlert : FeaturePromotionAlert
    {
        public virtual IExtendedList<uint> availableTrialTiers {
            get
            {
                var returnValue = Module1.vmh(Holder, 1232uL, 16uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
    }
}
