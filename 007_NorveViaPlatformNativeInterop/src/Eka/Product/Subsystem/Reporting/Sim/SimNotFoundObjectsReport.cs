/*
 * Wraps a native report that carries a rule name and a NotFoundObjects text; both are read-only
 * and are copied into new managed strings on each access. Two reports are equal when ReportRecord
 * says so and both strings match exactly.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
#pragma warning disable IDE1006, CA1051
    [NativeStructInfo(Id = 0x6492C669)]
    public unsafe partial class SimNotFoundObjectsReport : ReportRecord, IUnknownStruct
    {
        internal product.subsystem.reporting.sim.SimNotFoundObjectsReport* v()
        {
            return (product.subsystem.reporting.sim.SimNotFoundObjectsReport*)m_holder.GetValue();
        }

        public string RuleName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimNotFoundObjectsReport* ths = (product.subsystem.reporting.sim.SimNotFoundObjectsReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleName));GC.KeepAlive(this);return __ret;}
            }
        }

        /// <summary>
        /// Returned as a single string exactly as the native characters give it; this class does
        /// not split it into separate entries.
        /// </summary>
        public string NotFoundObjects
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimNotFoundObjectsReport* ths = (product.subsystem.reporting.sim.SimNotFoundObjectsReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_NotFoundObjects));GC.KeepAlive(this);return __ret;}
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimNotFoundObjectsReport other = obj as SimNotFoundObjectsReport;
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            // string == compares ordinally and is case-sensitive, so rule names that differ only
            // in letter case make the reports unequal; two null strings count as equal.
            if (base.Equals((object)other))
            {
                string RuleName = other.RuleName;
                if (this.RuleName == RuleName)
                {
                    string NotFoundObjects = other.NotFoundObjects;
                    if (this.NotFoundObjects == NotFoundObjects)
                    {
                        __ret = true;
                    }
                }
            }
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }
#pragma warning restore IDE1006, CA1051
}
