/*
 * Value equality for the managed wrapper of a native vulnerability-detection report. After the
 * type check, two reports match when ReportRecord.Equals agrees and their Detect values are equal
 * by Detect's own Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2108080380u)]
    public partial class VulnScanDetectReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.VulnScanDetectReport* ToNativePointer() { return (product.subsystem.reporting.VulnScanDetectReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            VulnScanDetectReport objTyped = obj as VulnScanDetectReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // Detect is compared only if the base fields match, because && stops at the first
            // false operand.
            bool result = base.Equals(objTyped) && this.Detect.Equals(objTyped.Detect);

            // Keeps both wrappers reachable until the comparison is done reading their native
            // data.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
