/*
 * Exposes one 48-byte native profile record, the item type of BLAggStatistics.Data. It has a
 * string at offset 16 and a list of PragueStruct items at 32 that runs to 32 + 16 = 48, the
 * declared Size.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10095872, Size = 48)]
    public class BLAggStatisticsProfile : PragueStruct
    {
        internal BLAggStatisticsProfile(IStructHolder holder) : base(holder)
        {
        }

        protected BLAggStatisticsProfile(uint id) : base(id)
        {
        }

        public BLAggStatisticsProfile() : base(10095872)
        {
        }

        public virtual string strProfile {
            get
            {
                var returnValue = Module1.vmo(Holder, 16uL, 16uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 16uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<PragueStruct> aData {
            get
            {
                // Items carry only the base PragueStruct type, so reaching a subclass's properties
                // needs a cast.
                var returnValue = Module1.vfd(Holder, 32uL, 16uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
    }
}
