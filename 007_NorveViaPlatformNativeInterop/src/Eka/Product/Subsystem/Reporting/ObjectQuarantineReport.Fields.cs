using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The fields that the Equals of the records in ObjectQuarantineReport.cs and SandboxReport.cs read
    // and their files do not hold. The native layouts give no offsets: inferred, as in
    // ReportRecord.Fields.cs, in the order Equals names them after the base's fields (ReportRecord ends
    // at 88, DetectObjectInfoReport at 360): 4-byte numbers, 8-byte sizes, 32-byte native texts (the
    // multitask id a text, as Reporting.g.cs reads it), User (40 bytes), ObjectInfo (96), EngineInfo
    // (64, see Engine/Scanner.Fields.cs) and VerdictInfo (48) inline. The types follow the reports
    // model's columns (result an Int32, scan result a text, storage sizes 64-bit).
    public partial class ObjectQuarantineRestoreFailReport
    {
        public Int32 Result => unchecked((Int32)ReportFields.U32(this, 88));
        public String ObjectPath => ReportFields.Text(this, 96);
        public String ObjectRestorePath => ReportFields.Text(this, 128);
    }

    public partial class ObjectQuarantineDeleteSuccessReport
    {
        public String ObjectPath => ReportFields.Text(this, 88);
    }

    public partial class ObjectQuarantineDeleteFailReport
    {
        public Int32 Result => unchecked((Int32)ReportFields.U32(this, 88));
        public String ObjectPath => ReportFields.Text(this, 96);
    }

    public partial class ObjectInfo
    {
        public String Md5 => ReportFields.Chars(this, 32);
        public String Sha256 => ReportFields.Chars(this, 64);
    }

    public partial class SandboxRequestReport
    {
        public String MultitaskId => ReportFields.Text(this, 88);
        public unsafe User User => new User(m_holder, ReportFields.At(this, 120));
        public unsafe ObjectInfo ObjectInfo => new ObjectInfo(m_holder, ReportFields.At(this, 160));
    }

    public partial class SandboxInternalErrorReport
    {
        public String RequestUri => ReportFields.Text(this, 88);
        public UInt32 ErrorCode => ReportFields.U32(this, 120);
        public String Description => ReportFields.Text(this, 128);
    }

    public partial class SandboxResultByCacheReport
    {
        public String MultitaskId => ReportFields.Text(this, 88);
        public String ScanResult => ReportFields.Text(this, 120);
        public unsafe User User => new User(m_holder, ReportFields.At(this, 152));
        public unsafe ObjectInfo ObjectInfo => new ObjectInfo(m_holder, ReportFields.At(this, 192));
    }

    public partial class SandboxTaskSubmitSucceededReport
    {
        public String MultitaskId => ReportFields.Text(this, 88);
        public unsafe User User => new User(m_holder, ReportFields.At(this, 120));
        public unsafe ObjectInfo ObjectInfo => new ObjectInfo(m_holder, ReportFields.At(this, 160));
    }

    public partial class SandboxTaskSubmitFailedReport
    {
        public String MultitaskId => ReportFields.Text(this, 88);
        public unsafe User User => new User(m_holder, ReportFields.At(this, 120));
        public String Description => ReportFields.Text(this, 160);
    }

    public partial class SandboxQueueSizeExceededReport
    {
        public UInt64 MultitaskStorageSize => ReportFields.U64(this, 88);
        public UInt64 MultitaskStorageSizeLimit => ReportFields.U64(this, 96);
        public UInt64 MultiTaskQueueSize => ReportFields.U64(this, 104);
        public String SsbMultitasksPath => ReportFields.Text(this, 112);
    }

    public partial class SandboxWrongCertificateReport
    {
        public String PinnedCertPublicKeyHash => ReportFields.Text(this, 88);
        public String ServerCertPublicKeyHash => ReportFields.Text(this, 120);
    }

    public partial class SandboxNodeUnavailableReport
    {
        public String RequestUri => ReportFields.Text(this, 88);
        public String Description => ReportFields.Text(this, 120);
    }

    public partial class VerdictInfo
    {
        public UInt32 Status => ReportFields.U32(this, 4);
        public UInt32 Type => ReportFields.U32(this, 8);
        public String Name => ReportFields.Text(this, 16);
    }

    public partial class SandboxThreatsDetectedReport
    {
        public String MultitaskId => ReportFields.Text(this, 360);
        public String DetectsJson => ReportFields.Text(this, 392);
        public unsafe ObjectInfo ObjectInfo => new ObjectInfo(m_holder, ReportFields.At(this, 424));
        public unsafe Engine.EngineInfo EngineInfo => new Engine.EngineInfo(m_holder, ReportFields.At(this, 520));
        public unsafe VerdictInfo VerdictInfo => new VerdictInfo(m_holder, ReportFields.At(this, 584));
    }

    public partial class SandboxThreatsNotDetectedReport
    {
        public String MultitaskId => ReportFields.Text(this, 88);
        public unsafe ObjectInfo ObjectInfo => new ObjectInfo(m_holder, ReportFields.At(this, 120));
    }
}
