/*
 * Exposes three native aggregation reports as managed classes whose properties read and write the
 * fields of a native struct in place rather than holding managed copies. Every accessor takes the
 * pointer from m_holder.GetValue(), casts it to that class's native struct type, touches one
 * field, and then calls GC.KeepAlive so the wrapper stays reachable until the pointer is no longer
 * used. String properties build a new managed string on each read, enum and count properties cast
 * between the managed type and the stored integer, and timestamps go through
 * NativeConvert.ToDateTime. Each Equals first defers to ReportRecord's comparison, then compares
 * every property its class declares, stopping at the first difference.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
#pragma warning disable IDE1006, CA1051
    /// <summary>
    /// Declares no fields of its own: both properties read the native struct behind the inherited
    /// m_holder, so two wrappers sharing a holder see each other's writes.
    /// </summary>
    [NativeStructInfo(Id = 0x96520265)]
    public unsafe class SimAggregationStartedForBlockedOperationsReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Gives other code in the assembly the typed native pointer; the accessors below repeat
        /// the same cast inline instead of calling this.
        /// </summary>
        internal product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport* v()
        {
            return (product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport*)m_holder.GetValue();
        }

        /// <summary>
        /// Backed by an int in the native struct; the getter casts whatever number is stored to
        /// AggregationType without checking that it names a defined member, so an unknown value
        /// comes back as an unnamed enum value rather than an error.
        /// </summary>
        public AggregationType AggregationType
        {
#pragma warning disable IDE0051
            get
            {
                // GC.KeepAlive runs after the field is read, so the wrapper cannot be collected
                // while the raw pointer taken from it is still being dereferenced.
                product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport* ths = (product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport*)m_holder.GetValue();
                {var __ret=(AggregationType)ths->m_AggregationType;GC.KeepAlive(this);return __ret;}
            }
#pragma warning disable IDE0051
            set
            {
                // Writes (int)value straight into the native field; no managed copy exists that
                // would need updating.
                product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport* ths = (product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport*)m_holder.GetValue();
                {ths->m_AggregationType=(int)value;}
                {GC.KeepAlive(this);}
            }
        }

        /// <summary>
        /// Read-only; each call allocates a fresh string from the characters NativeConvert.GetChars
        /// returns for m_ObjectName, so two reads give equal but separate string objects.
        /// </summary>
        public string ObjectName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport* ths = (product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_ObjectName));GC.KeepAlive(this);return __ret;}
            }
        }

        /// <summary>
        /// If this override is ever called across interop, the bool result is marshalled as a
        /// single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimAggregationStartedForBlockedOperationsReport other = obj as SimAggregationStartedForBlockedOperationsReport;
            // as yields null for any object that is not this class or a subclass, so a different
            // report kind is simply unequal instead of throwing.
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            // Base data is checked first and the integer-backed enum before ObjectName; &&
            // short-circuits, so the string allocations are skipped whenever an earlier check
            // already fails.
            if (base.Equals((object)other) && this.AggregationType == other.AggregationType)
            {
                string ObjectName = other.ObjectName;
                if (this.ObjectName == ObjectName)
                {
                    __ret = true;
                }
            }
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }

    [NativeStructInfo(Id = 0xC9B915DB)]
    public unsafe partial class SimAggregationStartReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Has the same two properties and the same equality rules as
        /// SimAggregationStartedForBlockedOperationsReport, but casts the holder to its own native
        /// struct type.
        /// </summary>
        internal product.subsystem.reporting.sim.SimAggregationStartReport* v()
        {
            return (product.subsystem.reporting.sim.SimAggregationStartReport*)m_holder.GetValue();
        }

        public AggregationType AggregationType
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAggregationStartReport* ths = (product.subsystem.reporting.sim.SimAggregationStartReport*)m_holder.GetValue();
                {var __ret=(AggregationType)ths->m_AggregationType;GC.KeepAlive(this);return __ret;}
            }
#pragma warning disable IDE0051
            set
            {
                product.subsystem.reporting.sim.SimAggregationStartReport* ths = (product.subsystem.reporting.sim.SimAggregationStartReport*)m_holder.GetValue();
                {ths->m_AggregationType=(int)value;}
                {GC.KeepAlive(this);}
            }
        }

        public string ObjectName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAggregationStartReport* ths = (product.subsystem.reporting.sim.SimAggregationStartReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_ObjectName));GC.KeepAlive(this);return __ret;}
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A SimAggregationStartedForBlockedOperationsReport never matches here, even with
            // identical values, because the two classes are unrelated siblings under ReportRecord.
            SimAggregationStartReport other = obj as SimAggregationStartReport;
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            if (base.Equals((object)other) && this.AggregationType == other.AggregationType)
            {
                string ObjectName = other.ObjectName;
                if (this.ObjectName == ObjectName)
                {
                    __ret = true;
                }
            }
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }

    /// <summary>
    /// Holds two strings, an unsigned 64-bit count and two timestamps; only the count has a setter,
    /// so the other four properties can be changed only through the native struct.
    /// </summary>
    [NativeStructInfo(Id = 0x53B9F16)]
    public unsafe class SimAggregationEndReport : ReportRecord, IUnknownStruct
    {
        internal product.subsystem.reporting.sim.SimAggregationEndReport* v()
        {
            return (product.subsystem.reporting.sim.SimAggregationEndReport*)m_holder.GetValue();
        }

        public string RuleName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAggregationEndReport* ths = (product.subsystem.reporting.sim.SimAggregationEndReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string ObjectName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAggregationEndReport* ths = (product.subsystem.reporting.sim.SimAggregationEndReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_ObjectName));GC.KeepAlive(this);return __ret;}
            }
        }

        /// <summary>
        /// The setter narrows to Int64 and the getter widens back to UInt64; in the default
        /// unchecked context a value above Int64.MaxValue wraps, e.g. UInt64.MaxValue is stored as
        /// -1 and read back as UInt64.MaxValue.
        /// </summary>
        public ulong ModificationsCount
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAggregationEndReport* ths = (product.subsystem.reporting.sim.SimAggregationEndReport*)m_holder.GetValue();
                {var __ret=(UInt64)ths->m_ModificationsCount;GC.KeepAlive(this);return __ret;}
            }
#pragma warning disable IDE0051
            set
            {
                product.subsystem.reporting.sim.SimAggregationEndReport* ths = (product.subsystem.reporting.sim.SimAggregationEndReport*)m_holder.GetValue();
                {ths->m_ModificationsCount=(Int64)value;}
                {GC.KeepAlive(this);}
            }
        }

        public DateTime AggregationStartTime
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAggregationEndReport* ths = (product.subsystem.reporting.sim.SimAggregationEndReport*)m_holder.GetValue();
                // The native datetime_t is copied into a local before conversion, and a new
                // DateTime is produced on every read.
                datetime_t __datetime_t = ths->m_AggregationStartTime;
                DateTime __ret = NativeConvert.ToDateTime(__datetime_t);
                {GC.KeepAlive(this);}
                return __ret;
            }
        }

        public DateTime LastAggregatedEventTime
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAggregationEndReport* ths = (product.subsystem.reporting.sim.SimAggregationEndReport*)m_holder.GetValue();
                datetime_t __datetime_t = ths->m_LastAggregatedEventTime;
                DateTime __ret = NativeConvert.ToDateTime(__datetime_t);
                {GC.KeepAlive(this);}
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimAggregationEndReport other = obj as SimAggregationEndReport;
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            // Comparison order is base, RuleName, ObjectName with ModificationsCount, then the two
            // times; DateTime == compares only Ticks, so two times that differ only in Kind still
            // count as equal.
            if (base.Equals((object)other))
            {
                string RuleName = other.RuleName;
                if (this.RuleName == RuleName)
                {
                    string ObjectName = other.ObjectName;
                    if (this.ObjectName == ObjectName && this.ModificationsCount == other.ModificationsCount)
                    {
                        DateTime AggregationStartTime = other.AggregationStartTime;
                        if (this.AggregationStartTime == AggregationStartTime)
                        {
                            DateTime LastAggregatedEventTime = other.LastAggregatedEventTime;
                            if (this.LastAggregatedEventTime == LastAggregatedEventTime)
                            {
                                __ret = true;
                            }
                        }
                    }
                }
            }
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }
#pragma warning restore IDE1006, CA1051
}
