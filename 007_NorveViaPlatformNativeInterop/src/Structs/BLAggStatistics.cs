/*
 * Wraps a 64-byte native record as a managed object whose properties read and write its fields
 * through the shared Holder instead of storing values in the class. Each accessor passes Module1
 * the field's byte offset and width, and each getter also passes the field's position in
 * declaration order. The offsets tile the record from 16 up to Data, which ends at 48 + 16 = 64,
 * the declared Size. Data yields BLAggStatisticsProfile items, the record type in the next file.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// The public parameterless constructor passes 10095616, the same number as the Id here, so a
    /// change to one needs the other.
    /// </summary>
    [NativeStructInfo(Id = 10095616, Size = 64)]
    public class BLAggStatistics : PragueStruct
    {
        internal BLAggStatistics(IStructHolder holder) : base(holder)
        {
        }

        protected BLAggStatistics(uint id) : base(id)
        {
        }

        public BLAggStatistics() : base(10095616)
        {
        }

        public virtual string strUserId {
            get
            {
                var returnValue = Module1.vmo(Holder, 16uL, 16uL, 0uL);
                // Keeps this wrapper reachable until the Module1 call has returned, so the object
                // cannot be collected while its Holder is still in use.
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 16uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint tmFrom {
            get
            {
                var returnValue = Module1.vms(Holder, 32uL, 4uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 32uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint PeriodTo {
            get
            {
                var returnValue = Module1.vms(Holder, 36uL, 4uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 36uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint nPeriod {
            get
            {
                var returnValue = Module1.vms(Holder, 40uL, 4uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 40uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<BLAggStatisticsProfile> Data {
            get
            {
                var returnValue = Module1.vkx(Holder, 48uL, 16uL, 4uL);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
    }
}
