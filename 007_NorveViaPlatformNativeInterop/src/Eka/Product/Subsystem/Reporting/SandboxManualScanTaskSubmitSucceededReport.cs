/*
 * Value equality for the managed wrapper of a native report on a successful manual sandbox task
 * submission. Equals checks the type and the ReportRecord fields, then MultitaskId. User and
 * ObjectInfo are compared with their own Equals methods.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 1370296421u)]
    public partial class SandboxManualScanTaskSubmitSucceededReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.SandboxManualScanTaskSubmitSucceededReport* ToNativePointer() { return (product.subsystem.reporting.SandboxManualScanTaskSubmitSucceededReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            SandboxManualScanTaskSubmitSucceededReport objTyped = obj as SandboxManualScanTaskSubmitSucceededReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // MultitaskId is compared with ==. User and ObjectInfo use their own Equals, so their
            // types decide what counts as equal for those parts. Evaluation stops at the first
            // mismatch.
            bool result = base.Equals(objTyped) && this.MultitaskId == objTyped.MultitaskId && this.User.Equals(objTyped.User) && this.ObjectInfo.Equals(objTyped.ObjectInfo);

            // Keeps both wrappers alive until every property comparison above has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
