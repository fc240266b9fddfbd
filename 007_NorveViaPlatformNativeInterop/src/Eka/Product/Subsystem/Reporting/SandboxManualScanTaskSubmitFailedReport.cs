/*
 * Value equality for the managed wrapper of a native report on a failed manual sandbox task
 * submission. Equals checks the type and the ReportRecord fields. It then checks MultitaskId and
 * Description with ==, and User through its own Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3726496408u)]
    public partial class SandboxManualScanTaskSubmitFailedReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.SandboxManualScanTaskSubmitFailedReport* ToNativePointer() { return (product.subsystem.reporting.SandboxManualScanTaskSubmitFailedReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            SandboxManualScanTaskSubmitFailedReport objTyped = obj as SandboxManualScanTaskSubmitFailedReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // The checks run in the written order and stop at the first false one. User.Equals
            // runs only after the base fields and MultitaskId have matched.
            bool result = base.Equals(objTyped) && this.MultitaskId == objTyped.MultitaskId && this.User.Equals(objTyped.User) && this.Description == objTyped.Description;

            // Holds both wrappers reachable while the property getters above read their native
            // data.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
