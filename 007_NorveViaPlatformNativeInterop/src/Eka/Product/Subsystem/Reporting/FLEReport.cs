/*
 * Gives the native FLEReport record value equality: the EncryptionBaseReport fields plus the file
 * path, the application path and the encryption type.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 805815263u)]
    public partial class FLEReport : EncryptionBaseReport, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.FLEReport* ToNativePointer() {
            return (product.subsystem.reporting.FLEReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as FLEReport;
            if (other == null)
                return false;
            // The three fields added here are read only after base.Equals has found the
            // EncryptionBaseReport and ReportRecord fields equal.
            bool res = base.Equals(other) && 
                     FilePath == other.FilePath &&
            ApplicationPath == other.ApplicationPath &&
             EncryptionType == other.EncryptionType;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
    }
}
