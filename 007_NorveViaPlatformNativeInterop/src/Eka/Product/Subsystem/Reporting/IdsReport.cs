/*
 * Ids attack report: equality builds on IdsReportBase and adds the attack type, the attacked
 * address, and the full list of attacked addresses with its description.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 245294469u)]
    public partial class IdsReport : IdsReportBase, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.IdsReport * ToNativePointer()
        {
            return (product.subsystem.reporting.IdsReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            IdsReport s = obj as IdsReport;
            if (s == null)
            {
                return false;
            }
            bool result;
            // SequenceEqual matches element by element in order with the default equality
            // comparer, so [a, b] and [b, a] differ and the lengths must agree; it throws if
            // either list is null. The description strings compare ordinally through ==.
            if (base.Equals(s) && this.AttackType == s.AttackType && this.AttackedIp.Equals(s.AttackedIp) && System.Linq.Enumerable.SequenceEqual(this.AllAttackedIps, s.AllAttackedIps) && this.AllAttackedIpsDescription == s.AllAttackedIpsDescription)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
