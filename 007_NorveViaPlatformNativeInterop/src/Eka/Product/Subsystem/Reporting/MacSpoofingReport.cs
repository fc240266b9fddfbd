/*
 * MAC spoofing report: equality builds on IdsReportBase and adds the attack type and the list of
 * AddressInfo entries, each of which compares timestamp, Ip, Mac and Trusted.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 979263702u)]
    public partial class MacSpoofingReport : IdsReportBase, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.MacSpoofingReport * ToNativePointer()
        {
            return (product.subsystem.reporting.MacSpoofingReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MacSpoofingReport s = obj as MacSpoofingReport;
            if (s == null)
            {
                return false;
            }
            bool result;
            // SequenceEqual needs the same count and order and compares entries with
            // AddressInfo.Equals; it throws if either AddressInfos is null.
            if (base.Equals(s) && this.AttackType == s.AttackType && System.Linq.Enumerable.SequenceEqual(this.AddressInfos, s.AddressInfos))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until the list and field reads are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
