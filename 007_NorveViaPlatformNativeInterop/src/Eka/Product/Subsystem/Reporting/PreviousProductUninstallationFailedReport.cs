/*
 * Value equality for the managed wrapper of a native report on a failed uninstall of a previous
 * product. No fields of its own take part, so two instances are equal exactly when both are this
 * type and ReportRecord.Equals agrees.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2258616339u)]
    public partial class PreviousProductUninstallationFailedReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.PreviousProductUninstallationFailedReport* ToNativePointer() { return (product.subsystem.reporting.PreviousProductUninstallationFailedReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            PreviousProductUninstallationFailedReport objTyped = obj as PreviousProductUninstallationFailedReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // The only comparison is the inherited one. Any further data this report holds does
            // not affect equality.
            bool result = base.Equals(objTyped);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
