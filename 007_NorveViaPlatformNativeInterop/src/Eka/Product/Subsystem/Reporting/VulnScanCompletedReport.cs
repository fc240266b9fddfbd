/*
 * Value equality for the managed wrapper of a native vulnerability-scan completion report. No
 * fields of its own are compared, so equality is the type check plus ReportRecord.Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    /// <summary>
    /// Ties this class to its native struct through the id in the attribute.
    /// </summary>
    [NativeStructInfo(Id = 2358105609u)]
    public class VulnScanCompletedReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.VulnScanCompletedReport* ToNativePointer() { return (product.subsystem.reporting.VulnScanCompletedReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            VulnScanCompletedReport objTyped = obj as VulnScanCompletedReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // Equality rests only on the inherited record fields.
            bool result = base.Equals(objTyped);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
