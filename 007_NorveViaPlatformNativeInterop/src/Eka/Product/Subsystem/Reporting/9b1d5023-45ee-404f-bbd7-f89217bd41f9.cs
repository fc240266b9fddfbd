/*
 * Gives the managed wrapper of a native scan-detection report value equality. After the type
 * check, two reports match only if ReportRecord.Equals succeeds and their Detect values are equal
 * by Detect's own Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 1573267758u)]
    public partial class MalwareScanDetectReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.MalwareScanDetectReport* ToNativePointer() { return (product.subsystem.reporting.MalwareScanDetectReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // The as-cast yields null for any object that is not this type or derived from it, and
            // such an object compares unequal.
            MalwareScanDetectReport objTyped = obj as MalwareScanDetectReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // Detect is compared only when base.Equals returns true, because && stops at the first
            // false operand.
            bool result = base.Equals(objTyped) && this.Detect.Equals(objTyped.Detect);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
