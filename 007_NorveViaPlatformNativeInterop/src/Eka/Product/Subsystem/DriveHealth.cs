/*
 * Wraps fifteen native report records as managed classes, each reading and writing fields of its
 * record at fixed byte offsets from the address that m_holder.GetValue returns. Numeric, enum and
 * bool properties read or write the field in place. String properties build a new managed string
 * from Module1.yxs on every get, and date properties copy a datetime_t and convert it with
 * Module1.ses. Nested values such as SmartAttributeState, SmartAttributeValue and the volume list
 * come back as new wrappers built from the same m_holder and the field's address. Every Equals
 * override checks the base class first and then each own property in declaration order, and every
 * property accessor calls GC.KeepAlive once its pointer work is done.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using product.subsystem;
using eka.types;
using product.subsystem.reporting;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Tags DriveHealth with a numeric Id through NativeStructInfoAttribute; each of the
        /// fifteen classes below carries a different Id. Its own fields are read from offset 88 up
        /// to PowerCycleCount at offset 288.
        /// </summary>
        [NativeStructInfoAttribute(Id = 2290203699u)]
        public class DriveHealth : ReportRecord, IUnknownStruct
        {
            /// <summary>
            /// Returns the holder's address typed as the native DriveHealth struct, without reading
            /// or copying anything. Unlike the properties it calls no GC.KeepAlive, so any use of
            /// the pointer after return lies outside the reachability guard the properties rely on.
            /// </summary>
            internal unsafe product.subsystem.reporting.DriveHealth* v()
            {
                var _result_ = ((product.subsystem.reporting.DriveHealth*)m_holder.GetValue());
                return _result_;
            }
            
            /// <summary>
            /// Reads and writes the 32-bit field at offset 88 through an int pointer. In an
            /// unchecked context the casts keep the bit pattern, so writing 4294967295 stores -1
            /// and reading it back yields 4294967295 again.
            /// </summary>
            public unsafe uint SessionId
            {
                get
                {
                    var __r__ = (((uint)*(int *)((nint)m_holder.GetValue() + 88)));
                    // Runs after the read so this wrapper, and with it m_holder, stays reachable
                    // until the native memory has been read.
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(int *)((nint)m_holder.GetValue() + 88) = ((int)value);
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// Each get builds a new managed string from what Module1.yxs returns for the address
            /// at offset 92. There is no setter, so this wrapper cannot change the text through
            /// this property.
            /// </summary>
            public unsafe string ScanId
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 92))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// Uses the same pattern as ScanId. The string fields at 92, 124, 156 and 188 are 32
            /// bytes apart, which is the spacing every pair of adjacent string fields in this file
            /// keeps.
            /// </summary>
            public unsafe string Id
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 124))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            public unsafe string SerialNumber
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 156))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            public unsafe string DeviceModel
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 188))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// Reads the 64-bit field at offset 224 as a long and casts it to ulong. The unchecked
            /// round trip works as it does for SessionId, so values above 9223372036854775807 are
            /// stored as negative longs and read back unchanged.
            /// </summary>
            public unsafe ulong Capacity
            {
                get
                {
                    var __r__ = (((ulong)*(long *)((nint)m_holder.GetValue() + 224)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(long *)((nint)m_holder.GetValue() + 224) = ((long)value);
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// Builds a new SmartAttributeState from m_holder and the address at offset 232 on
            /// every get. Two reads therefore return two different objects, and comparing them by
            /// reference gives false.
            /// </summary>
            public unsafe SmartAttributeState Health
            {
                get
                {
                    product.subsystem.reporting.DriveHealth* _self = ((product.subsystem.reporting.DriveHealth*)m_holder.GetValue());
                    var __r__ = (new SmartAttributeState(m_holder, ((void*)((nint)_self + 232))));
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// Works like Health but uses the address at offset 248, which is 16 bytes after
            /// Health's.
            /// </summary>
            public unsafe SmartAttributeState Temperature
            {
                get
                {
                    product.subsystem.reporting.DriveHealth* _self = ((product.subsystem.reporting.DriveHealth*)m_holder.GetValue());
                    var __r__ = (new SmartAttributeState(m_holder, ((void*)((nint)_self + 248))));
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// Wraps the list field at offset 264 in a StructHolderFieldReference that carries
            /// m_holder, then builds a new abi around it on each get. The result is exposed only as
            /// IList&lt;HDDVolume&gt;.
            /// </summary>
            public unsafe System.Collections.Generic.IList<HDDVolume> Volumes
            {
                get
                {
                    var __r__ = (new abi(new StructHolderFieldReference(m_holder, ((void*)((nint)m_holder.GetValue() + 264)))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// Builds a new SmartAttributeValue wrapper over offset 280 on each get.
            /// PowerCycleCount follows 8 bytes later, at offset 288, and is built the same way.
            /// </summary>
            public unsafe SmartAttributeValue PowerOnHours
            {
                get
                {
                    product.subsystem.reporting.DriveHealth* _self = ((product.subsystem.reporting.DriveHealth*)m_holder.GetValue());
                    var __r__ = (new SmartAttributeValue(m_holder, ((void*)((nint)_self + 280))));
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            public unsafe SmartAttributeValue PowerCycleCount
            {
                get
                {
                    product.subsystem.reporting.DriveHealth* _self = ((product.subsystem.reporting.DriveHealth*)m_holder.GetValue());
                    var __r__ = (new SmartAttributeValue(m_holder, ((void*)((nint)_self + 288))));
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// MarshalAs(UnmanagedType.U1) on the return gives the bool result a one-byte
            /// marshaling form.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                // The as-cast yields null for any object that is not a DriveHealth, so an
                // unrelated type returns false; an instance of a class derived from DriveHealth
                // still passes.
                var other = obj as DriveHealth;
                if (other == null) return false;
                
                // The && chain evaluates left to right and stops at the first false, so
                // base.Equals runs first, and a SessionId mismatch skips every string read after
                // it. Strings are compared ordinally, so "Disk" and "disk" differ. Volumes uses
                // SequenceEqual, which requires equal counts and equal elements in the same order.
                var _result_ = (base.Equals(other) && ((uint)SessionId == other.SessionId) && string.CompareOrdinal((((string)ScanId)), (((string)other.ScanId))) == 0 && string.CompareOrdinal((((string)Id)), (((string)other.Id))) == 0 && string.CompareOrdinal((((string)SerialNumber)), (((string)other.SerialNumber))) == 0 && string.CompareOrdinal((((string)DeviceModel)), (((string)other.DeviceModel))) == 0 && ((ulong)Capacity == other.Capacity) && ((SmartAttributeState)Health).Equals(((SmartAttributeState)other.Health)) && ((SmartAttributeState)Temperature).Equals(((SmartAttributeState)other.Temperature)) && ((System.Collections.Generic.IList<HDDVolume>)Volumes).SequenceEqual((((System.Collections.Generic.IList<HDDVolume>)other.Volumes))) && ((SmartAttributeValue)PowerOnHours).Equals(((SmartAttributeValue)other.PowerOnHours)) && ((SmartAttributeValue)PowerCycleCount).Equals(((SmartAttributeValue)other.PowerCycleCount)));
                // Keeps both operands reachable until every native read made during the comparison
                // has finished.
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Declares no fields of its own, so after the type check its equality rests entirely on
        /// base.Equals.
        /// </summary>
        [NativeStructInfoAttribute(Id = 3201566430u)]
        public class DriveHealthMonitoringFinished : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.DriveHealthMonitoringFinished* v()
            {
                var _result_ = ((product.subsystem.reporting.DriveHealthMonitoringFinished*)m_holder.GetValue());
                return _result_;
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                // The as-cast rejects null and every other record type before base.Equals is
                // reached, so on this side a DriveHealth instance is never equal to a
                // DriveHealthMonitoringFinished.
                var other = obj as DriveHealthMonitoringFinished;
                if (other == null) return false;
                
                var _result_ = (base.Equals(other));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Holds a date at offset 88 and two 32-bit counters at offsets 96 and 100.
        /// </summary>
        [NativeStructInfoAttribute(Id = 1261279345u)]
        public class AggregatedActivity : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.AggregatedActivity* v()
            {
                var _result_ = ((product.subsystem.reporting.AggregatedActivity*)m_holder.GetValue());
                return _result_;
            }
            
            /// <summary>
            /// Copies the datetime_t at offset 88 into a local, then passes that copy to
            /// Module1.ses to produce the DateTime. There is no setter.
            /// </summary>
            public unsafe DateTime Interval
            {
                get
                {
                    datetime_t __r_;
                    __r_ = ((datetime_t)*(datetime_t *)((nint)m_holder.GetValue() + 88));
                    System.DateTime __r__ = (Module1.ses(__r_));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// TotalCount and EventData are adjacent 32-bit fields at offsets 96 and 100. Both
            /// setters write through an int pointer with the same unchecked bit round trip as
            /// DriveHealth.SessionId.
            /// </summary>
            public unsafe uint TotalCount
            {
                get
                {
                    var __r__ = (((uint)*(int *)((nint)m_holder.GetValue() + 96)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(int *)((nint)m_holder.GetValue() + 96) = ((int)value);
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            public unsafe uint EventData
            {
                get
                {
                    var __r__ = (((uint)*(int *)((nint)m_holder.GetValue() + 100)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(int *)((nint)m_holder.GetValue() + 100) = ((int)value);
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as AggregatedActivity;
                if (other == null) return false;
                
                // DateTime == compares Ticks only, so two intervals with equal ticks but a
                // different Kind count as equal.
                var _result_ = (base.Equals(other) && ((System.DateTime)Interval == other.Interval) && ((uint)TotalCount == other.TotalCount) && ((uint)EventData == other.EventData));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Carries a single enum field at offset 88 on top of the base record.
        /// </summary>
        [NativeStructInfoAttribute(Id = 2825610811u)]
        public class SystemAuditBrinenoConnectionFailed : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditBrinenoConnectionFailed* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditBrinenoConnectionFailed*)m_holder.GetValue());
                return _result_;
            }
            
            /// <summary>
            /// Reads the uint at offset 88 and casts it to BrinenoConnectionFailedReason. An enum
            /// cast does no range check, so a stored value with no named member, such as 999, comes
            /// back as that raw number.
            /// </summary>
            public unsafe BrinenoConnectionFailedReason FailReason
            {
                get
                {
                    var __r__ = (((BrinenoConnectionFailedReason)*(uint *)((nint)m_holder.GetValue() + 88)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(uint *)((nint)m_holder.GetValue() + 88) = ((uint)value);
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditBrinenoConnectionFailed;
                if (other == null) return false;
                
                // The enum values are compared directly, which compares their underlying numbers.
                var _result_ = (base.Equals(other) && ((BrinenoConnectionFailedReason)FailReason == ((BrinenoConnectionFailedReason)other.FailReason)));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        [NativeStructInfoAttribute(Id = 1992300112u)]
        public class SystemAuditBrinenoLoginFromOtherProduct : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditBrinenoLoginFromOtherProduct* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditBrinenoLoginFromOtherProduct*)m_holder.GetValue());
                return _result_;
            }
            /// <summary>
            /// Holds this record's only own field: a string built by Module1.yxs from offset 88 and
            /// rebuilt on every get.
            /// </summary>
            public unsafe string Login
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 88))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditBrinenoLoginFromOtherProduct;
                if (other == null) return false;
                
                // Ordinal comparison matches code unit by code unit, so two logins that differ
                // only in case are unequal.
                var _result_ = (base.Equals(other) && string.CompareOrdinal((((string)Login)), (((string)other.Login))) == 0);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        [NativeStructInfoAttribute(Id = 2010442021u)]
        public class SystemAuditBrinenoLogin : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditBrinenoLogin* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditBrinenoLogin*)m_holder.GetValue());
                return _result_;
            }
            
            /// <summary>
            /// Uses the same datetime_t-to-DateTime conversion as AggregatedActivity.Interval, also
            /// at offset 88.
            /// </summary>
            public unsafe DateTime LoginDatetime
            {
                get
                {
                    datetime_t __r_;
                    __r_ = ((datetime_t)*(datetime_t *)((nint)m_holder.GetValue() + 88));
                    System.DateTime __r__ = (Module1.ses(__r_));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// BrowserType, DeviceType and OsType are consecutive 32-bit fields at offsets 96, 100
            /// and 104. Each is stored as an int and exposed as a uint.
            /// </summary>
            public unsafe uint BrowserType
            {
                get
                {
                    var __r__ = (((uint)*(int *)((nint)m_holder.GetValue() + 96)));
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(int *)((nint)m_holder.GetValue() + 96) = ((int)value);
                    GC.KeepAlive(this);
                }
            }
            public unsafe uint DeviceType
            {
                get
                {
                    var __r__ = (((uint)*(int *)((nint)m_holder.GetValue() + 100)));
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(int *)((nint)m_holder.GetValue() + 100) = ((int)value);
                    GC.KeepAlive(this);
                }
            }
            public unsafe uint OsType
            {
                get
                {
                    var __r__ = (((uint)*(int *)((nint)m_holder.GetValue() + 104)));
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(int *)((nint)m_holder.GetValue() + 104) = ((int)value);
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// UserAgent, CityName and CountryName are read from offsets 108, 140 and 172, 32 bytes
            /// apart. Each get builds a new string.
            /// </summary>
            public unsafe string UserAgent
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 108))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            public unsafe string CityName
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 140))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            public unsafe string CountryName
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 172))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// The getter reads the byte at offset 204 and treats any nonzero value as true, so a
            /// stored 2 reads as true. The setter writes the bool value straight into that byte.
            /// </summary>
            public unsafe bool IsRepeatedLogin
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    var __r__ = ((bool)((*(byte *)((nint)m_holder.GetValue() + 204) != 0)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    *(bool *)((nint)m_holder.GetValue() + 204) = value;
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// This SessionId is a string read from offset 208, unlike the uint SessionId
            /// properties on DriveHealth and SystemAuditUpdateFailed.
            /// </summary>
            public unsafe string SessionId
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 208))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            /// <summary>
            /// A second one-byte flag at offset 240, read with the same nonzero-means-true rule as
            /// IsRepeatedLogin.
            /// </summary>
            public unsafe bool IsCurrentDeviceSession
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    var __r__ = ((bool)((*(byte *)((nint)m_holder.GetValue() + 240) != 0)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    *(bool *)((nint)m_holder.GetValue() + 240) = value;
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditBrinenoLogin;
                if (other == null) return false;
                
                // Compares ten own fields after base.Equals: numbers and bools by value, the
                // DateTime by ticks and the strings ordinally. The first mismatch ends the chain
                // before any later native reads.
                var _result_ = (base.Equals(other) && ((System.DateTime)LoginDatetime == other.LoginDatetime) && ((uint)BrowserType == other.BrowserType) && ((uint)DeviceType == other.DeviceType) && ((uint)OsType == other.OsType) && string.CompareOrdinal((((string)UserAgent)), (((string)other.UserAgent))) == 0 && string.CompareOrdinal((((string)CityName)), (((string)other.CityName))) == 0 && string.CompareOrdinal((((string)CountryName)), (((string)other.CountryName))) == 0 && ((bool)IsRepeatedLogin == other.IsRepeatedLogin) && string.CompareOrdinal((((string)SessionId)), (((string)other.SessionId))) == 0 && ((bool)IsCurrentDeviceSession == other.IsCurrentDeviceSession));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Declares no fields of its own; after the type check, equality depends on base.Equals
        /// alone.
        /// </summary>
        [NativeStructInfoAttribute(Id = 2163468074u)]
        public class SystemAuditGamingMode : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditGamingMode* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditGamingMode*)m_holder.GetValue());
                return _result_;
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditGamingMode;
                if (other == null) return false;
                
                var _result_ = (base.Equals(other));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Like SystemAuditGamingMode, adds no fields, so its Equals amounts to the type check plus
        /// base.Equals.
        /// </summary>
        [NativeStructInfoAttribute(Id = 1147965341u)]
        public class SystemAuditTracesWarning : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditTracesWarning* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditTracesWarning*)m_holder.GetValue());
                return _result_;
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditTracesWarning;
                if (other == null) return false;
                
                var _result_ = (base.Equals(other));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        [NativeStructInfoAttribute(Id = 3635897308u)]
        public class SystemAuditUpdateFailed : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditUpdateFailed* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditUpdateFailed*)m_holder.GetValue());
                return _result_;
            }
            
            /// <summary>
            /// Reason at offset 88 is an unchecked enum cast of the stored uint. SessionId follows
            /// at offset 92 as a 32-bit value with the same int round trip as
            /// DriveHealth.SessionId.
            /// </summary>
            public unsafe UpdateFailReason Reason
            {
                get
                {
                    var __r__ = (((UpdateFailReason)*(uint *)((nint)m_holder.GetValue() + 88)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(uint *)((nint)m_holder.GetValue() + 88) = ((uint)value);
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            public unsafe uint SessionId
            {
                get
                {
                    var __r__ = (((uint)*(int *)((nint)m_holder.GetValue() + 92)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(int *)((nint)m_holder.GetValue() + 92) = ((int)value);
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditUpdateFailed;
                if (other == null) return false;
                
                var _result_ = (base.Equals(other) && ((UpdateFailReason)Reason == ((UpdateFailReason)other.Reason)) && ((uint)SessionId == other.SessionId));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Has no fields beyond the base record; two instances are equal exactly when base.Equals
        /// says so.
        /// </summary>
        [NativeStructInfoAttribute(Id = 686574485u)]
        public class SystemAuditSwitchedKSNSegment : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditSwitchedKSNSegment* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditSwitchedKSNSegment*)m_holder.GetValue());
                return _result_;
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditSwitchedKSNSegment;
                if (other == null) return false;
                
                var _result_ = (base.Equals(other));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Adds no fields either, so comparing two of these calls only base.Equals after the type
        /// check.
        /// </summary>
        [NativeStructInfoAttribute(Id = 869878328u)]
        public class MarketplaceAvailable : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.MarketplaceAvailable* v()
            {
                var _result_ = ((product.subsystem.reporting.MarketplaceAvailable*)m_holder.GetValue());
                return _result_;
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as MarketplaceAvailable;
                if (other == null) return false;
                
                var _result_ = (base.Equals(other));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        [NativeStructInfoAttribute(Id = 1546166251u)]
        public class SystemAuditTaskCantBeExecuted : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditTaskCantBeExecuted* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditTaskCantBeExecuted*)m_holder.GetValue());
                return _result_;
            }
            
            /// <summary>
            /// TaskFailedToStart at offset 88 and Error at offset 92 are two 32-bit fields. Both
            /// setters write through int pointers, and Equals compares the two fields numerically.
            /// </summary>
            public unsafe uint TaskFailedToStart
            {
                get
                {
                    var __r__ = (((uint)*(int *)((nint)m_holder.GetValue() + 88)));
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(int *)((nint)m_holder.GetValue() + 88) = ((int)value);
                    GC.KeepAlive(this);
                }
            }
            public unsafe uint Error
            {
                get
                {
                    var __r__ = (((uint)*(int *)((nint)m_holder.GetValue() + 92)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                set
                {
                    *(int *)((nint)m_holder.GetValue() + 92) = ((int)value);
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditTaskCantBeExecuted;
                if (other == null) return false;
                
                var _result_ = (base.Equals(other) && ((uint)TaskFailedToStart == other.TaskFailedToStart) && ((uint)Error == other.Error));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        [NativeStructInfoAttribute(Id = 424895686u)]
        public class SystemAuditProductState : ReportRecord, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditProductState* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditProductState*)m_holder.GetValue());
                return _result_;
            }
            /// <summary>
            /// A single flag at offset 88, where any nonzero byte reads as true and the setter
            /// writes the bool directly.
            /// </summary>
            public unsafe bool IsOldState
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    var __r__ = ((bool)((*(byte *)((nint)m_holder.GetValue() + 88) != 0)));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    *(bool *)((nint)m_holder.GetValue() + 88) = value;
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditProductState;
                if (other == null) return false;
                
                var _result_ = (base.Equals(other) && ((bool)IsOldState == other.IsOldState));
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Derives from SystemAuditBaseReport rather than ReportRecord. Its own fields start at
        /// offset 248, the offset where both SystemAuditBaseReport subclasses here begin reading.
        /// </summary>
        [NativeStructInfoAttribute(Id = 3055421384u)]
        public class SystemAuditAdaptiveScenarioReport : SystemAuditBaseReport, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditAdaptiveScenarioReport* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditAdaptiveScenarioReport*)m_holder.GetValue());
                return _result_;
            }
            /// <summary>
            /// Data at offset 248 and CurrentRegion at offset 280 are strings rebuilt by
            /// Module1.yxs on every get, and neither has a setter.
            /// </summary>
            public unsafe string Data
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 248))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            public unsafe string CurrentRegion
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 280))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditAdaptiveScenarioReport;
                if (other == null) return false;
                
                // Here base.Equals is SystemAuditBaseReport's comparison, and it runs before the
                // two ordinal string checks.
                var _result_ = (base.Equals(other) && string.CompareOrdinal((((string)Data)), (((string)other.Data))) == 0 && string.CompareOrdinal((((string)CurrentRegion)), (((string)other.CurrentRegion))) == 0);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem
{
    namespace Reporting
    {
        /// <summary>
        /// Reads RedirectionSite and CurrentRegion from offsets 248 and 280, the same offsets
        /// SystemAuditAdaptiveScenarioReport uses for Data and CurrentRegion, and adds
        /// PreviousRegion at offset 312.
        /// </summary>
        [NativeStructInfoAttribute(Id = 563906032u)]
        public class SystemAuditAdaptiveScenarioRedirectionReport : SystemAuditBaseReport, IUnknownStruct
        {
            internal unsafe product.subsystem.reporting.SystemAuditAdaptiveScenarioRedirectionReport* v()
            {
                var _result_ = ((product.subsystem.reporting.SystemAuditAdaptiveScenarioRedirectionReport*)m_holder.GetValue());
                return _result_;
            }
            
            public unsafe string RedirectionSite
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 248))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            public unsafe string CurrentRegion
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 280))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            public unsafe string PreviousRegion
            {
                get
                {
                    var __r__ = (new string(Module1.yxs((ed*)((nint)m_holder.GetValue() + 312))));
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                    return __r__;
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                var other = obj as SystemAuditAdaptiveScenarioRedirectionReport;
                if (other == null) return false;
                
                // Three ordinal string comparisons follow the base check. Two records whose
                // CurrentRegion and PreviousRegion values are swapped compare unequal.
                var _result_ = (base.Equals(other) && string.CompareOrdinal((((string)RedirectionSite)), (((string)other.RedirectionSite))) == 0 && string.CompareOrdinal((((string)CurrentRegion)), (((string)other.CurrentRegion))) == 0 && string.CompareOrdinal((((string)PreviousRegion)), (((string)other.PreviousRegion))) == 0);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return _result_;
            }
        }
    }
}
