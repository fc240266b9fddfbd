/*
 * Value equality for the managed wrapper of a native report on a canceled sandbox object
 * preprocessing step. Equals checks the type and the ReportRecord fields. It then checks
 * ObjectInfo and User through their own Equals, and ScanTaskType and Reason with ==.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3030467168u)]
    public partial class SandboxObjectPreprocessCanceledReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.SandboxObjectPreprocessCanceledReport* ToNativePointer() { return (product.subsystem.reporting.SandboxObjectPreprocessCanceledReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            SandboxObjectPreprocessCanceledReport objTyped = obj as SandboxObjectPreprocessCanceledReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // ObjectInfo is checked before User, and both are checked before the two ==
            // comparisons. A mismatch in ObjectInfo skips reading the remaining properties.
            bool result = base.Equals(objTyped) && this.ObjectInfo.Equals(objTyped.ObjectInfo) && this.User.Equals(objTyped.User) && this.ScanTaskType == objTyped.ScanTaskType && this.Reason == objTyped.Reason;

            // Keeps this and obj reachable until the result is computed, so their native-backed
            // getters never run on a collected wrapper.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
