/*
 * Exposes a native scan-completion report record to managed code and gives it value equality.
 * Equals accepts only instances of this type, leaves the inherited record fields to
 * ReportRecord.Equals, then compares SkippedObjects and the Detects sequence.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3230539402u)]
    public partial class MalwareScanCompletedReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Casts the untyped address from GetNativeValue to the native struct for this report type.
        /// </summary>
        internal unsafe product.subsystem.reporting.MalwareScanCompletedReport* ToNativePointer() { return (product.subsystem.reporting.MalwareScanCompletedReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            MalwareScanCompletedReport objTyped = obj as MalwareScanCompletedReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // The checks run left to right and stop at the first false one, so Detects is read
            // only if the base fields and SkippedObjects match. SequenceEqual needs equal elements
            // in the same order, so [a, b] against [b, a] is false.
            bool result = base.Equals(objTyped) && this.SkippedObjects == objTyped.SkippedObjects && this.Detects.SequenceEqual(objTyped.Detects);

            // Keeps both wrappers reachable until the result is computed, so the collector cannot
            // treat them as dead while their properties read native data.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
