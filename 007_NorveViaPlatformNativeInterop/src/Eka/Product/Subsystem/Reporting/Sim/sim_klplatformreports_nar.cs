/*
 * Wraps native Sim report structures, which derive from the Sim namespace's own ReportRecord
 * rather than the Reporting.ReportRecord used by the connector reports. The snapshot reports
 * expose 64-bit counters stored in native memory as signed longs at offsets 88, 96 and 104 and
 * surfaced as ulong. SimUnresolvedUserNameReport exposes a login string at 88, and
 * SimKscEventsLimitReachedReport has no fields of its own. Each Equals checks the wrapper type,
 * defers to base.Equals, then compares its own fields.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3598997780)]
    public partial class SimSnapshotCreatedReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Casts the m_holder address to the native SimSnapshotCreatedReport type without copying.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.sim.SimSnapshotCreatedReport* v() => ((global::product.subsystem.reporting.sim.SimSnapshotCreatedReport*)m_holder.GetValue());

        
        public unsafe ulong CreatedCount
        {
            get
            {
                // Reads the 8 bytes at offset 88 as a signed long, then reinterprets them as
                // ulong; in the default unchecked context the bits are kept, so a stored -1 reads
                // as 18446744073709551615.
                var __result__ = (*(long*)((nint)m_holder.GetValue() + (nint)88));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (ulong)__result__;
            }
            // Casting back to long keeps the same bit pattern, so ulong.MaxValue is stored as -1
            // and reads back as ulong.MaxValue.
            set
            {
                (*(long*)((nint)m_holder.GetValue() + (nint)88)) = (long)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimSnapshotCreatedReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Counters are compared as ulong after the base fields match.
            if (base.Equals(other) && this.CreatedCount == other.CreatedCount)
            {
                __result__ = true;
            }
            else
            {
                __result__ = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    /// <summary>
    /// Derives from the Sim ReportRecord directly, not from SimSnapshotCreatedReport, even though
    /// both have CreatedCount at 88.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4023607628)]
    public class SimSnapshotUpdatedReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.sim.SimSnapshotUpdatedReport* v() => ((global::product.subsystem.reporting.sim.SimSnapshotUpdatedReport*)m_holder.GetValue());

        
        public unsafe ulong CreatedCount
        {
            get
            {
                // The three counters lie 8 bytes apart at 88, 96 and 104, each read as long and
                // reinterpreted as ulong.
                var __result__ = (*(long*)((nint)m_holder.GetValue() + (nint)88));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (ulong)__result__;
            }
            // Writes through to native memory; values above long.MaxValue are stored as negative
            // longs with the same bits.
            set
            {
                (*(long*)((nint)m_holder.GetValue() + (nint)88)) = (long)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        public unsafe ulong DeletedCount
        {
            get
            {
                // DeletedCount is the second counter, at offset 96 (88 + 8).
                var __result__ = (*(long*)((nint)m_holder.GetValue() + (nint)96));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (ulong)__result__;
            }
            set
            {
                (*(long*)((nint)m_holder.GetValue() + (nint)96)) = (long)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        public unsafe ulong ChangedCount
        {
            get
            {
                // ChangedCount is the third counter, at offset 104 (96 + 8).
                var __result__ = (*(long*)((nint)m_holder.GetValue() + (nint)104));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (ulong)__result__;
            }
            set
            {
                (*(long*)((nint)m_holder.GetValue() + (nint)104)) = (long)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimSnapshotUpdatedReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // All three counters must match along with the base fields; the && stops at the first
            // mismatch.
            if (base.Equals(other) && this.CreatedCount == other.CreatedCount && this.DeletedCount == other.DeletedCount && this.ChangedCount == other.ChangedCount)
            {
                __result__ = true;
            }
            else
            {
                __result__ = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    /// <summary>
    /// Wraps the native SimUnresolvedUserNameReport, whose only own field is a read-only login
    /// string.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4287940296)]
    public class SimUnresolvedUserNameReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.sim.SimUnresolvedUserNameReport* v() => ((global::product.subsystem.reporting.sim.SimUnresolvedUserNameReport*)m_holder.GetValue());

        
        public unsafe string Login
        {
            get
            {
                // Copies the eka.types.ei string at offset 88 into a new managed string, so later
                // native changes do not affect it.
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)88)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __result__;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimUnresolvedUserNameReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Login strings are compared by value after the base fields match.
            if (base.Equals(other) && this.Login == other.Login)
            {
                __result__ = true;
            }
            else
            {
                __result__ = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    /// <summary>
    /// Carries no fields beyond the Sim ReportRecord; the type alone marks this report.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3295859736)]
    public class SimKscEventsLimitReachedReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.sim.SimKscEventsLimitReachedReport* v() => ((global::product.subsystem.reporting.sim.SimKscEventsLimitReachedReport*)m_holder.GetValue());

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimKscEventsLimitReachedReport;
            if (other == null)
            {
                return false;
            }
            // After the type check, equality is base.Equals alone.
            var __result__ = base.Equals(other);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}
