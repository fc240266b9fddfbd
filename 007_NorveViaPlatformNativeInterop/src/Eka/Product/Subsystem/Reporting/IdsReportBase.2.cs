/*
 * Shared base for Ids-style reports such as IdsReport and MacSpoofingReport. Its Equals checks
 * ReportRecord's fields and then the attacker, local-side and ban-state fields, and the derived
 * Equals methods call it first.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 491949966u)]
    public partial class IdsReportBase : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.IdsReportBase * ToNativePointer()
        {
            return (product.subsystem.reporting.IdsReportBase *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            IdsReportBase s = obj as IdsReportBase;
            if (s == null)
            {
                return false;
            }
            bool result;
            // Fifteen conditions joined by &&: the nested values User, AttackerIp, AttackerMac and
            // BaseRecord use Equals, the rest use ==. Banned, NoBan and IsNotifyOnly come last, so
            // they are read only when every earlier field matches.
            if (base.Equals(s) && this.User.Equals(s.User) && this.Verdict == s.Verdict && this.DecisionReason == s.DecisionReason && this.Protocol == s.Protocol && this.EthProtocol == s.EthProtocol && this.AttackDescription == s.AttackDescription && this.AttackerIp.Equals(s.AttackerIp) && this.AttackerMac.Equals(s.AttackerMac) && this.AttackerPort == s.AttackerPort && this.LocalPort == s.LocalPort && this.BaseRecord.Equals(s.BaseRecord) && this.Banned == s.Banned && this.NoBan == s.NoBan && this.IsNotifyOnly == s.IsNotifyOnly)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until all fifteen reads are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
