/*
 * Value equality for the managed wrapper of a native PLC connection-error report. It builds on
 * PlcReport, so its Equals runs PlcReport's full field comparison first and then checks Result.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PlcChecker
{
    [NativeStructInfo(Id = 2851237305u)]
    public partial class PlcConnectionErrorReport : PlcReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as the PLC connection-error struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.plc_checker.PlcConnectionErrorReport* ToNativePointer() { return (product.subsystem.reporting.plc_checker.PlcConnectionErrorReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            PlcConnectionErrorReport objTyped = obj as PlcConnectionErrorReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // base.Equals runs PlcReport.Equals. That method checks the ReportRecord fields and
            // thirteen PLC connection properties, so Result is compared only after all of those
            // match.
            bool result = base.Equals(objTyped) && this.Result == objTyped.Result;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
