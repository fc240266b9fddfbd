/*
 * Value equality for the managed wrapper of a native sandbox saturation-error report. Equals needs
 * an instance of this type, matching ReportRecord fields, and equal RequestUri and Description.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2881188631u)]
    public partial class SandboxSaturationErrorReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.SandboxSaturationErrorReport* ToNativePointer() { return (product.subsystem.reporting.SandboxSaturationErrorReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // A SandboxLicenseViolationReport with the same RequestUri and Description fails this
            // cast, so it never equals a saturation report.
            SandboxSaturationErrorReport objTyped = obj as SandboxSaturationErrorReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            bool result = base.Equals(objTyped) && this.RequestUri == objTyped.RequestUri && this.Description == objTyped.Description;

            // Keeps this and obj alive until the comparison has read all their native-backed
            // properties.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
