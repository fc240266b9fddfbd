using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The fields of the records in Structs.cs that their Equals and the report views read. The native
    // layouts give no offsets: the layout is inferred from the callers, in the way of
    // ReportRecord.Fields.cs: fields in the order that Equals names them, four-byte numbers and enums,
    // eight-byte sizes and times, 32-byte native texts, nested records inline, and a derived report's
    // fields after those of its base (ReportRecord ends at 88, ProfileReport at 208,
    // ApplicationDetectObjectInfoReport at 536, ScanSettings at 16).

    // The records in Structs.cs that declare no constructor are made through EkaStruct's own one.
    public partial class ReportRecord { protected ReportRecord() { } }
    public partial class DetectObjectInfoReport { protected DetectObjectInfoReport() { } }
    public partial class ApplicationDetectObjectInfoReport { protected ApplicationDetectObjectInfoReport() { } }
    public partial class ProfileReport { protected ProfileReport() { } }
    public partial class ScanSettings { protected ScanSettings() { } }

    public partial class OASSettings
    {
        public OASSettings() { }
        internal unsafe OASSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 560933161U) { }
        public WorkingMode WorkingMode => (WorkingMode)ReportFields.U32(this, 16);
    }

    public partial class FileAvProfileSettingsReport
    {
        public unsafe OASSettings Settings => new OASSettings(m_holder, ReportFields.At(this, 208));
    }

    public partial class HTTPScanSettings
    {
        public Boolean UseWmuf => ReportFields.Flag(this, 4);
        public HeuristicLevel HeuristicLevel => (HeuristicLevel)ReportFields.U32(this, 8);
        public UInt32 AntiphishingState => ReportFields.U32(this, 12);
        public ScanAction ScanAction => (ScanAction)ReportFields.U32(this, 16);
    }

    public partial class WebAvProfileSettingsReport
    {
        public unsafe HTTPScanSettings Settings => new HTTPScanSettings(m_holder, ReportFields.At(this, 208));
    }

    public partial class MailScanSettings
    {
        public MailScope Scope => (MailScope)ReportFields.U32(this, 4);
        public UInt32 AttachmentFilter => ReportFields.U32(this, 8);
        public HeuristicLevel HeuristicLevel => (HeuristicLevel)ReportFields.U32(this, 12);
        public ScanAction ScanAction => (ScanAction)ReportFields.U32(this, 16);
        public EmbeddingIntoSystem EmbeddingIntoSystem => (EmbeddingIntoSystem)ReportFields.U32(this, 20);
    }

    public partial class MailAvProfileSettingsReport
    {
        public unsafe MailScanSettings Settings => new MailScanSettings(m_holder, ReportFields.At(this, 208));
    }

    public partial class AVZScanProfileReport
    {
        public UInt32 ProblemsFound => ReportFields.U32(this, 208);
        public UInt32 ProblemsFixed => ReportFields.U32(this, 212);
    }

    public partial class UpdaterTaskReport
    {
        public String TaskProfileName => ReportFields.Text(this, 88);
        public unsafe User User => new User(m_holder, ReportFields.At(this, 120));
        public String DetectName => ReportFields.Text(this, 160);
        public UInt32 Verdict => ReportFields.U32(this, 192);
        public UInt32 DecisionReason => ReportFields.U32(this, 196);
        public String ObjectPath => ReportFields.Text(this, 200);
        public UInt32 ObjectType => ReportFields.U32(this, 232);
        public DateTime ReleaseDate => ReportFields.Time(this, 240);
        public UInt64 Size => ReportFields.U64(this, 248);
        public unsafe BaseRecord BaseRecord => new BaseRecord(m_holder, ReportFields.At(this, 256));
        public UInt32 SessionId => ReportFields.U32(this, 272);
        public UInt32 Error => ReportFields.U32(this, 276);
        public UpdateSource UpdateSource => (UpdateSource)ReportFields.U32(this, 280);
    }

    public partial class UpdaterTaskProfileReport
    {
        public String TaskProfileName => ReportFields.Text(this, 208);
    }

    public partial class UpdateStatistics
    {
        public UInt32 DownloadSpeed => ReportFields.U32(this, 4);
        public DateTime StartTime => ReportFields.Time(this, 8);
        public DateTime FinishTime => ReportFields.Time(this, 16);
    }

    public partial class UpdateTaskFinishedReport
    {
        public UInt32 SessionId => ReportFields.U32(this, 88);
        public unsafe UpdateStatistics Statistics => new UpdateStatistics(m_holder, ReportFields.At(this, 96));
        public UInt32 Verdict => ReportFields.U32(this, 120);
        public String DisplayName => ReportFields.Text(this, 128);
        public String TaskName => ReportFields.Text(this, 160);
    }

    public partial class HipsReport
    {
        protected HipsReport() { }
        internal HipsReport(IStructHolder holder) : base(holder, 450885067U) { }
        internal unsafe HipsReport(IStructHolder owner, void* pointer) : base(owner, pointer, 450885067U) { }
        protected unsafe HipsReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected HipsReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
        public UInt32 HipsResultType => ReportFields.U32(this, 536);
        public UInt32 Action => ReportFields.U32(this, 540);
    }

    public partial class HipsReportByDetectName
    {
        public String ResourceGroupName => ReportFields.Text(this, 544);
    }
}
