/*
 * Value equality for the managed wrapper of a native sandbox processing-error report. Two reports
 * match when the type check passes, ReportRecord.Equals agrees, MultitaskId is equal under ==, and
 * ObjectInfo is equal by its own Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2346337637u)]
    public partial class SandboxProcessingErrorReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.SandboxProcessingErrorReport* ToNativePointer() { return (product.subsystem.reporting.SandboxProcessingErrorReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            SandboxProcessingErrorReport objTyped = obj as SandboxProcessingErrorReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // ObjectInfo.Equals runs only when the base fields and MultitaskId already match.
            bool result = base.Equals(objTyped) && this.MultitaskId == objTyped.MultitaskId && this.ObjectInfo.Equals(objTyped.ObjectInfo);

            // Keeps both wrappers reachable while their properties are read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
