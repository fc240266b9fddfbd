/*
 * Gives the native FDEReport record value equality: everything EncryptionBaseReport compares, plus
 * the PBA event time and login, the fail area and the incompatible patch id.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 3823294570u)]
    public partial class FDEReport : EncryptionBaseReport, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.FDEReport* ToNativePointer() {
            return (product.subsystem.reporting.FDEReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as FDEReport;
            if (other == null)
                return false;
            // base.Equals runs the whole EncryptionBaseReport chain, including ReportRecord,
            // before any of the fields added here are read.
            bool res = base.Equals(other) && 
               PBAEventDateTime == other.PBAEventDateTime &&
                       PBALogin == other.PBALogin &&
             EncryptionFailArea == other.EncryptionFailArea &&
            IncompatiblePatchId == other.IncompatiblePatchId;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
