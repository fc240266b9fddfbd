/*
 * Managed views over native report records. Each property reads a field at a fixed byte offset
 * from the pointer that the shared m_holder returns, and v() gives that same pointer typed as the
 * native struct. String getters copy native string_t contents into new managed strings, numeric
 * and enum fields are read and written in place, and date fields are converted through
 * NativeModule.ToDateTime. Each Equals runs its chain of checks and stops at the first mismatch.
 * GC.KeepAlive calls after each access keep the wrapper reachable until the raw pointer is no
 * longer in use.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Async;
namespace NorveVia.Platform.NativeInterop
{
namespace Eka.Product.Subsystem.Reporting.Fim
{
    /// <summary>
    /// Adds no fields of its own, so once the type check passes, equality reduces to the base
    /// ProfileReport comparison.
    /// </summary>
    [NativeStructInfo(Id = 2737630748)]
    public class FimProfileReport : ProfileReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the holder's current pointer cast to the native struct type, without copying
        /// anything.
        /// </summary>
        internal unsafe product.subsystem.reporting.fim.FimProfileReport* v()
        {
            return (product.subsystem.reporting.fim.FimProfileReport*)(((global::System.IntPtr)base.m_holder.GetValue()));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (((object)obj) == null)
            {
                return false;
            }
            // The as cast yields null for any object that is neither this type nor a subclass, so
            // comparing with an unrelated type returns false instead of throwing.
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimProfileReport other = (obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimProfileReport);
            if (((object)other) == null)
            {
                return false;
            }
            // base.Equals receives other, which is already known to be a FimProfileReport, so the
            // base comparison only ever sees same-type pairs.
            bool _result = (base.Equals(other)==true);
            // Keeps both objects reachable until the comparison has finished.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return _result;
        }
    }

    [NativeStructInfo(Id = 3892206310)]
    public partial class FimFileChangedReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.fim.FimFileChangedReport* v()
        {
            return (product.subsystem.reporting.fim.FimFileChangedReport*)(((global::System.IntPtr)base.m_holder.GetValue()));
        }

        public unsafe string RuleName
        {
            get
            {
                // RuleName, Scope and FilePath are string_t fields at offsets 32, 64 and 96,
                // spaced 32 bytes apart. Each read copies the characters into a new managed
                // string, so the returned string does not follow later changes to the native
                // field.
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 32))));
                // Keeps this wrapper, and with it m_holder, reachable until the native string has
                // been copied. Without this, the runtime may treat the wrapper as dead once
                // GetValue() has returned.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string Scope
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 64))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string FilePath
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 96))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (((object)obj) == null)
            {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimFileChangedReport other = (obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimFileChangedReport);
            if (((object)other) == null)
            {
                return false;
            }
            bool _result = false;
            // Checks run in this order: base fields, then RuleSeverity, ModificationType and the
            // three strings. String == compares by value, ordinally, so two reports with equal
            // text but different holders are equal, while a difference only in letter case makes
            // them unequal.
            if (base.Equals(other)==true)
            {
                if (this.RuleSeverity==other.RuleSeverity)
                {
                    if (this.ModificationType==other.ModificationType)
                    {
                        if (this.RuleName==other.RuleName)
                        {
                            if (this.Scope==other.Scope)
                            {
                                if (this.FilePath==other.FilePath)
                                {
                                    // _result becomes true only when every nested check has
                                    // passed. The KeepAlive calls below run on both paths.
                                    _result = true;
                                }
                            }
                        }
                    }
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return _result;
        }
    }

    [NativeStructInfo(Id = 3482904640)]
    public partial class FimAggregationStartReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.fim.FimAggregationStartReport* v()
        {
            return (product.subsystem.reporting.fim.FimAggregationStartReport*)(((global::System.IntPtr)base.m_holder.GetValue()));
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.Product.Reports.Fim.AggregationType AggregationType
        {
            get
            {
                // The enum is stored as a 32-bit int at offset 28, just before the first string at
                // 32. The cast does no range check, so a stored number with no named
                // AggregationType member still comes back as that number.
                int _ptr = (*((int*)((global::System.IntPtr)base.m_holder.GetValue() + 28)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.Product.Reports.Fim.AggregationType)(_ptr);
            }
            // Writes the enum's underlying value straight into native memory through the pointer,
            // with no NativeModule helper.
            set
            {
                (*((int*)((global::System.IntPtr)base.m_holder.GetValue() + 28)))=((int)value);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe string RuleName
        {
            get
            {
                // The strings here sit at 32 and 64, so this type has RuleName and FilePath but no
                // Scope field between them.
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 32))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string FilePath
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 64))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument returns false at once, before any cast or native read.
            if (((object)obj) == null)
            {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimAggregationStartReport other = (obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimAggregationStartReport);
            if (((object)other) == null)
            {
                return false;
            }
            bool _result = false;
            // Compares base fields, then RuleSeverity, AggregationType, RuleName and FilePath,
            // returning false at the first difference.
            if (base.Equals(other)==true)
            {
                if (this.RuleSeverity==other.RuleSeverity)
                {
                    if (this.AggregationType==other.AggregationType)
                    {
                        if (this.RuleName==other.RuleName)
                        {
                            if (this.FilePath==other.FilePath)
                            {
                                _result = true;
                            }
                        }
                    }
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return _result;
        }
    }

    [NativeStructInfo(Id = 2674283037)]
    public partial class FimAggregationEndReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.fim.FimAggregationEndReport* v()
        {
            return (product.subsystem.reporting.fim.FimAggregationEndReport*)(((global::System.IntPtr)base.m_holder.GetValue()));
        }

        public unsafe string RuleName
        {
            get
            {
                // This type's strings start at 28 rather than 32 (at 28, 60 and 92), so offsets
                // cannot be carried over between report types even where the property names match.
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 28))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string Scope
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 60))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string FilePath
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 92))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        /// <summary>
        /// Unlike the string fields, the count has a setter that writes straight into the native
        /// struct, so any other wrapper reading the same holder sees the change.
        /// </summary>
        public unsafe ulong ModificationsCount
        {
            get
            {
                // The count is stored as a signed 64-bit value and reinterpreted on read, so a
                // stored -1 reads as 18446744073709551615.
                long _ptr = (*((long*)((global::System.IntPtr)base.m_holder.GetValue() + 128)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return ((ulong)(_ptr));
            }
            set
            {
                (*((long*)((global::System.IntPtr)base.m_holder.GetValue() + 128)))=((long)value);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe System.DateTime AggregationStartTime
        {
            get
            {
                datetime_t _srcval;
                product.subsystem.reporting.fim.FimAggregationEndReport* _this = ((product.subsystem.reporting.fim.FimAggregationEndReport*)(base.m_holder.GetValue()));
                // AggregationStartTime and LastAggregatedEventTime are datetime_t values at 136
                // and 144, right after the 8-byte count at 128. Each read copies the raw value
                // first and then converts it through NativeModule.ToDateTime.
                _srcval = (*((datetime_t*)((global::System.IntPtr)_this + 136)));
                global::System.DateTime _tmp_result = NativeModule.ToDateTime(_srcval);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe System.DateTime LastAggregatedEventTime
        {
            get
            {
                datetime_t _srcval;
                product.subsystem.reporting.fim.FimAggregationEndReport* _this = ((product.subsystem.reporting.fim.FimAggregationEndReport*)(base.m_holder.GetValue()));
                _srcval = (*((datetime_t*)((global::System.IntPtr)_this + 144)));
                global::System.DateTime _tmp_result = NativeModule.ToDateTime(_srcval);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (((object)obj) == null)
            {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimAggregationEndReport other = (obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimAggregationEndReport);
            if (((object)other) == null)
            {
                return false;
            }
            bool _result = false;
            // The longest chain in this group: base fields, RuleSeverity, RuleName, Scope,
            // FilePath, ModificationType, ModificationsCount, then both times. DateTime ==
            // compares ticks only, so two times with the same ticks but different Kind still count
            // as equal.
            if (base.Equals(other)==true)
            {
                if (this.RuleSeverity==other.RuleSeverity)
                {
                    if (this.RuleName==other.RuleName)
                    {
                        if (this.Scope==other.Scope)
                        {
                            if (this.FilePath==other.FilePath)
                            {
                                if (this.ModificationType==other.ModificationType)
                                {
                                    if (this.ModificationsCount==other.ModificationsCount)
                                    {
                                        if (this.AggregationStartTime==other.AggregationStartTime)
                                        {
                                            if (this.LastAggregatedEventTime==other.LastAggregatedEventTime)
                                            {
                                                _result = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return _result;
        }
    }

    /// <summary>
    /// Holds three strings at offsets 24, 56 and 88, earlier than in the other report types here.
    /// NotFoundObjects is a single string, not a collection.
    /// </summary>
    [NativeStructInfo(Id = 4091167276)]
    public class FimNotFoundObjectsReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.fim.FimNotFoundObjectsReport* v()
        {
            return (product.subsystem.reporting.fim.FimNotFoundObjectsReport*)(((global::System.IntPtr)base.m_holder.GetValue()));
        }

        public unsafe string RuleName
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 24))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string Scope
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 56))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string NotFoundObjects
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 88))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (((object)obj) == null)
            {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimNotFoundObjectsReport other = (obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim.FimNotFoundObjectsReport);
            if (((object)other) == null)
            {
                return false;
            }
            bool _result = false;
            // Unlike the other record types here, this equality check does not compare
            // RuleSeverity. It compares only the base fields and the three strings.
            if (base.Equals(other)==true)
            {
                if (this.RuleName==other.RuleName)
                {
                    if (this.Scope==other.Scope)
                    {
                        if (this.NotFoundObjects==other.NotFoundObjects)
                        {
                            _result = true;
                        }
                    }
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return _result;
        }
    }

}
}
