/*
 * Value equality for the managed wrapper of a native e-mail report. The inherited record fields
 * must match through ReportRecord.Equals, and then ErrorCode must be equal.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 511977805u)]
    public partial class EmailReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.EmailReport* ToNativePointer() { return (product.subsystem.reporting.EmailReport*)this.GetNativeValue(); }

        /// <summary>
        /// MarshalAs U1 makes the bool cross into native code as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            EmailReport objTyped = obj as EmailReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // ErrorCode is compared only if base.Equals returned true.
            bool result = base.Equals(objTyped) && this.ErrorCode == objTyped.ErrorCode;

            // Holds both wrappers reachable through the comparison so their native-backed
            // properties are not read from a collected object.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
