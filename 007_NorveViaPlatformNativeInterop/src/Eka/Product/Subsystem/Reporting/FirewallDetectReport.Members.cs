/*
 * Adds a typed native-pointer accessor and an Equals override to a firewall detection report whose
 * compared fields all come from ApplicationDetectObjectInfoReport.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 1354848580u)]
    public partial class FirewallDetectReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        /// <summary>
        /// Casts the same native address that GetNativeValue returns to the firewall-detect struct
        /// type; no check is made here.
        /// </summary>
        internal unsafe product.subsystem.reporting.FirewallDetectReport * ToNativePointer()
        {
            return (product.subsystem.reporting.FirewallDetectReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            FirewallDetectReport s = obj as FirewallDetectReport;
            if (s == null)
            {
                return false;
            }
            // Equality adds no fields of its own: once obj is known to be a FirewallDetectReport,
            // the base comparison decides.
            bool result = base.Equals(s);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
