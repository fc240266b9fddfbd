/*
 * Gives a firewall profile report a typed native-pointer accessor and an Equals that only narrows
 * the type before deferring to ProfileReport.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 843115164u)]
    public partial class FirewallProfileReport : ProfileReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the wrapper's native address typed as the firewall profile struct, for interop
        /// code that reads its fields directly.
        /// </summary>
        internal unsafe product.subsystem.reporting.FirewallProfileReport * ToNativePointer()
        {
            return (product.subsystem.reporting.FirewallProfileReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            FirewallProfileReport s = obj as FirewallProfileReport;
            if (s == null)
            {
                return false;
            }
            // Objects that are not a FirewallProfileReport were rejected above; everything else is
            // judged by ProfileReport.Equals.
            bool result = base.Equals(s);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
