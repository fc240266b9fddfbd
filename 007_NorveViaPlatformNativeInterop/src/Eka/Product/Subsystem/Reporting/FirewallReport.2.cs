/*
 * Compares firewall report records: Equals checks the inherited ReportRecord fields first, then
 * the connection details such as application, protocol, endpoints, zone, user and rule.
 * ToNativePointer exposes the typed native struct address.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2142993576u)]
    public partial class FirewallReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.FirewallReport * ToNativePointer()
        {
            return (product.subsystem.reporting.FirewallReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            FirewallReport s = obj as FirewallReport;
            if (s == null)
            {
                return false;
            }
            bool result;
            // Nested values (Application, Protocol, the two addresses, User) use their own Equals,
            // while the rest use ==. && short-circuits, so a base mismatch skips every getter
            // after it; two records that differ only in LocalPort read every field up to LocalPort
            // and stop there.
            if (base.Equals(s) && this.Application.Equals(s.Application) && this.Protocol.Equals(s.Protocol) && this.Status == s.Status && this.RemoteIpAddress.Equals(s.RemoteIpAddress) && this.RemotePort == s.RemotePort && this.LocalIpAddress.Equals(s.LocalIpAddress) && this.LocalPort == s.LocalPort && this.Zone == s.Zone && this.User.Equals(s.User) && this.Rule == s.Rule && this.Note == s.Note && this.RuleType == s.RuleType)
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
