/*
 * Value equality for the managed wrapper of a native installation-log warning. Equals needs an
 * instance of this type, matching ReportRecord fields and an equal Description.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 4245758679u)]
    public partial class InstallationLogWarningReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.InstallationLogWarningReport* ToNativePointer() { return (product.subsystem.reporting.InstallationLogWarningReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument returns false before any cast, so calling Equals(null) on any
            // instance gives false.
            if (obj == null)
            {
                return false;
            }
            
            InstallationLogWarningReport objTyped = obj as InstallationLogWarningReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // Description is read only after the base comparison has succeeded.
            bool result = base.Equals(objTyped) && this.Description == objTyped.Description;

            // Keeps this and obj alive until the comparison has finished with their native-backed
            // properties.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
