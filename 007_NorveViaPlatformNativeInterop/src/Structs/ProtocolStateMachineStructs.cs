/*
 * Wraps two native aggregated-statistics records reached through Holder. Strings and vectors go
 * through Protocol helpers with a 12-byte slot, and uint fields are read by dereferencing
 * Holder.GetValue() plus an offset and written through Protocol.SetType. A BLAggStatistics holds
 * BLAggStatisticsProfile entries in its Data vector, and each profile holds a vector typed only as
 * PragueStruct.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// strProfile fills 8–19 and aData fills 20–31, ending exactly at Size 32.
    /// </summary>
    [NativeStructInfo(Id = 10095872u, Size = 32u)]
    public class BLAggStatisticsProfile : PragueStruct
    {
        internal BLAggStatisticsProfile(IStructHolder holder) : base(holder) { }
        protected BLAggStatisticsProfile(uint id) : base(id) { }
        public BLAggStatisticsProfile() : base(10095872u) { }

        public virtual string strProfile
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 8u, 12u, 0u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 8u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<PragueStruct> aData
        {
            get
            {
                // Elements are exposed only as PragueStruct. There is no setter, so the property
                // cannot be reassigned.
                var result = Protocol.GetStructVectorDynFieldImpl<PragueStruct>(Holder, 20u, 12u, 1u);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>
    /// strUserId is at 8–19, three uints are at 20, 24 and 28, and the Data vector is at 32–43,
    /// ending exactly at Size 44.
    /// </summary>
    [NativeStructInfo(Id = 10095616u, Size = 44u)]
    public class BLAggStatistics : PragueStruct
    {
        internal BLAggStatistics(IStructHolder holder) : base(holder) { }
        protected BLAggStatistics(uint id) : base(id) { }
        public BLAggStatistics() : base(10095616u) { }

        public virtual string strUserId
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 8u, 12u, 0u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 8u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual uint tmFrom
        {
            get
            {
                unsafe
                {
                    // tmFrom, tmTo and nPeriod are returned as raw uints; no conversion happens
                    // here.
                    var result = *(uint*)((nint)Holder.GetValue() + 20);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 20u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint tmTo
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 24);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 24u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint nPeriod
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 28);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 28u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<BLAggStatisticsProfile> Data
        {
            get
            {
                // Passes 4, Data's zero-based position among the five properties this class
                // declares.
                var result = Protocol.GetStructVectorDynFieldImpl<BLAggStatisticsProfile>(Holder, 32u, 12u, 4u);
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
