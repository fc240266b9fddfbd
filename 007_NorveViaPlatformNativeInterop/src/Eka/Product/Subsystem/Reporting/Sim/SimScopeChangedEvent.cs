/*
 * Defines a scope-change event record with rule id, rule name and AffectedIncludes strings, plus
 * two subclasses that add no properties and differ only in the native struct type they cast the
 * holder to. All three read the same holder through m_holder.GetValue(), and the subclasses hide
 * v() with new to return their own pointer type. Each subclass's Equals first requires the other
 * object to be of its own class, so an appeared event never equals a disappeared one, and then
 * relies on the SimScopeChangedEvent comparison.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
#pragma warning disable IDE1006, CA1051
    /// <summary>
    /// Not sealed: both subclasses below inherit its three read-only string properties.
    /// </summary>
    [NativeStructInfo(Id = 0xAD74AEDE)]
    public unsafe class SimScopeChangedEvent : ReportRecord, IUnknownStruct
    {
        internal product.subsystem.reporting.sim.SimScopeChangedEvent* v()
        {
            return (product.subsystem.reporting.sim.SimScopeChangedEvent*)m_holder.GetValue();
        }

        public string RuleId
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimScopeChangedEvent* ths = (product.subsystem.reporting.sim.SimScopeChangedEvent*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleId));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RuleName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimScopeChangedEvent* ths = (product.subsystem.reporting.sim.SimScopeChangedEvent*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string AffectedIncludes
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimScopeChangedEvent* ths = (product.subsystem.reporting.sim.SimScopeChangedEvent*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_AffectedIncludes));GC.KeepAlive(this);return __ret;}
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimScopeChangedEvent other = obj as SimScopeChangedEvent;
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            if (base.Equals((object)other))
            {
                string RuleId = other.RuleId;
                // All three strings must match ordinally, including case; rule id is compared
                // first and && stops at the first difference.
                if (this.RuleId == RuleId && this.RuleName == other.RuleName && this.AffectedIncludes == other.AffectedIncludes)
                {
                    __ret = true;
                }
            }
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }

    /// <summary>
    /// Adds no data; its Equals only narrows the accepted type before reusing the base comparison.
    /// </summary>
    [NativeStructInfo(Id = 0x788E2CE)]
    public unsafe class SimAppearedInScopeChangedEvent : SimScopeChangedEvent, IUnknownStruct
    {
        /// <summary>
        /// new hides the base v() instead of overriding it, so a call through a
        /// SimScopeChangedEvent reference still returns the base pointer type.
        /// </summary>
        internal new product.subsystem.reporting.sim.SimAppearedInScopeChangedEvent* v()
        {
            return (product.subsystem.reporting.sim.SimAppearedInScopeChangedEvent*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimAppearedInScopeChangedEvent other = obj as SimAppearedInScopeChangedEvent;
            if (other == null)
            {
                return false;
            }
            // base.Equals repeats the null and type checks, which pass here, and compares
            // ReportRecord data and the three strings; because the base check accepts any
            // subclass, base.Equals(appeared) can be true while appeared.Equals(base) is false.
            bool __ret = base.Equals((object)other);
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }

    /// <summary>
    /// Mirrors SimAppearedInScopeChangedEvent, casting the holder to its own native type and
    /// accepting only its own class in Equals.
    /// </summary>
    [NativeStructInfo(Id = 0x5DD59148)]
    public unsafe class SimDisappearedFromScopeChangedEvent : SimScopeChangedEvent, IUnknownStruct
    {
        internal new product.subsystem.reporting.sim.SimDisappearedFromScopeChangedEvent* v()
        {
            return (product.subsystem.reporting.sim.SimDisappearedFromScopeChangedEvent*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimDisappearedFromScopeChangedEvent other = obj as SimDisappearedFromScopeChangedEvent;
            if (other == null)
            {
                return false;
            }
            bool __ret = base.Equals((object)other);
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }
#pragma warning restore IDE1006, CA1051
}
