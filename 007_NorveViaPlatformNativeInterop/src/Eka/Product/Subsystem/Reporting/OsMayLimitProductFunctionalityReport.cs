/*
 * Report record with no fields of its own: it adds a typed native-pointer accessor and an Equals
 * that requires obj to be of this type before comparing the ReportRecord fields.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 1529183092u)]
    public partial class OsMayLimitProductFunctionalityReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.OsMayLimitProductFunctionalityReport * ToNativePointer()
        {
            return (product.subsystem.reporting.OsMayLimitProductFunctionalityReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            OsMayLimitProductFunctionalityReport s = obj as OsMayLimitProductFunctionalityReport;
            if (s == null)
            {
                return false;
            }
            // A plain ReportRecord or another subtype was rejected above, so this report never
            // equals them, even when the common fields match.
            bool result = base.Equals(s);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
