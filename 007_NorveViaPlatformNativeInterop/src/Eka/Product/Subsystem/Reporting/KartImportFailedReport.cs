/*
 * Value equality for the managed wrapper of a native report on a failed import. Two reports match
 * when the type check passes, ReportRecord.Equals agrees and their Result values are equal under
 * ==.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3499050935u)]
    public partial class KartImportFailedReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.KartImportFailedReport* ToNativePointer() { return (product.subsystem.reporting.KartImportFailedReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // Any object that is not this type or derived from it fails the cast and compares
            // unequal.
            KartImportFailedReport objTyped = obj as KartImportFailedReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // Result is compared last and only after the base fields have matched.
            bool result = base.Equals(objTyped) && this.Result == objTyped.Result;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
