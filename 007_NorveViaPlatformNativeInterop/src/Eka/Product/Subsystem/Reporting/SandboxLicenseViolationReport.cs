/*
 * Value equality for the managed wrapper of a native sandbox license-violation report. Two reports
 * match when the type check passes, the ReportRecord fields agree, and RequestUri and Description
 * are equal.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 4279903286u)]
    public partial class SandboxLicenseViolationReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.SandboxLicenseViolationReport* ToNativePointer() { return (product.subsystem.reporting.SandboxLicenseViolationReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // A SandboxSaturationErrorReport with identical RequestUri and Description still fails
            // this cast, so the two report types never compare equal.
            SandboxLicenseViolationReport objTyped = obj as SandboxLicenseViolationReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            bool result = base.Equals(objTyped) && this.RequestUri == objTyped.RequestUri && this.Description == objTyped.Description;

            // Keeps this and obj reachable until the comparison finishes reading their properties.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
