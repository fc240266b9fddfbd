/*
 * Gives the native EncryptionBaseReport record value equality over the ReportRecord fields and the
 * shared encryption event fields. FDEReport and FLEReport derive from it and call this comparison
 * first.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 422203103u)]
    public partial class EncryptionBaseReport : ReportRecord, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.EncryptionBaseReport* ToNativePointer() {
            return (product.subsystem.reporting.EncryptionBaseReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as EncryptionBaseReport;
            if (other == null)
                return false;
            // User compares through its own Equals, and the event, operation, reason, disk and
            // device fields compare with ==.
            bool res = base.Equals(other) && 
                this.User.Equals(other.User) &&
             EventType == other.EventType &&
             Operation == other.Operation &&
            ReasonType == other.ReasonType &&
      PhysicalDiskName == other.PhysicalDiskName &&
            DeviceName == other.DeviceName &&
              DiskType == other.DiskType;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
