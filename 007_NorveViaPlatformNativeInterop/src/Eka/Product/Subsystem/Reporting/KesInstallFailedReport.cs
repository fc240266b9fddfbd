/*
 * Value equality for the managed wrapper of a native install-failure report. This class derives
 * from SystemAuditBaseReport, so the base comparison is that class's Equals. Result is checked
 * after it.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 898514557u)]
    public partial class KesInstallFailedReport : SystemAuditBaseReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.KesInstallFailedReport* ToNativePointer() { return (product.subsystem.reporting.KesInstallFailedReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            KesInstallFailedReport objTyped = obj as KesInstallFailedReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // base.Equals resolves to SystemAuditBaseReport here, not ReportRecord. Whatever that
            // class compares must match before Result is read.
            bool result = base.Equals(objTyped) && this.Result == objTyped.Result;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
