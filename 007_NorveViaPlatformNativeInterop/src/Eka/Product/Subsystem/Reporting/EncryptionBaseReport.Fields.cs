using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The fields that the encryption reports' Equals (EncryptionBaseReport.cs, FDEReport.cs,
    // FLEReport.cs) read and their files do not hold. The native layout gives no offsets: inferred,
    // as in SystemAuditBaseReport.Fields.cs: after the ReportRecord fields (which end at 88), User
    // (40 bytes), then the fields in the order the code names them (enums as 4-byte numbers: their
    // enums stand only in the reports model, texts 32 bytes, times 8 bytes).
    public partial class EncryptionBaseReport
    {
        public unsafe User User => new User(m_holder, ReportFields.At(this, 88));
        public UInt32 EventType => ReportFields.U32(this, 128);
        public UInt32 Operation => ReportFields.U32(this, 132);
        public UInt32 ReasonType => ReportFields.U32(this, 136);
        public String PhysicalDiskName => ReportFields.Text(this, 144);
        public String DeviceName => ReportFields.Text(this, 176);
        public UInt32 DiskType => ReportFields.U32(this, 208);
    }

    public partial class FDEReport
    {
        public DateTime PBAEventDateTime => ReportFields.Time(this, 216);
        public String PBALogin => ReportFields.Text(this, 224);
        public String EncryptionFailArea => ReportFields.Text(this, 256);
        public String IncompatiblePatchId => ReportFields.Text(this, 288);
    }

    public partial class FLEReport
    {
        public String FilePath => ReportFields.Text(this, 216);
        public String ApplicationPath => ReportFields.Text(this, 248);
        public UInt32 EncryptionType => ReportFields.U32(this, 280);
    }
}
