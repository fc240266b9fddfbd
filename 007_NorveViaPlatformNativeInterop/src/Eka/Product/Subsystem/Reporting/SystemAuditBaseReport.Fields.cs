using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The constructors that the system audit reports call on their base, and the fields that its
    // Equals reads. The native layout gives no offsets: the layout is inferred from the callers, as
    // in ReportRecord.Fields.cs: after the ReportRecord fields (which end at 88), Application
    // (112 bytes, as OdsScanTaskFinishedReport.cs lays it out), User (40 bytes), then the object id
    // as an eight-byte number (the reports model's objectId column), ending at 248, where the
    // system audit reports' own fields start.
    public partial class SystemAuditBaseReport
    {
        protected SystemAuditBaseReport() { }
        internal SystemAuditBaseReport(IStructHolder holder) : base(holder, 3042591980U) { }
        internal unsafe SystemAuditBaseReport(IStructHolder owner, void* pointer) : base(owner, pointer, 3042591980U) { }
        protected unsafe SystemAuditBaseReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SystemAuditBaseReport(IStructHolder holder, UInt32 id) : base(holder, id) { }

        public unsafe Application Application => new Application(m_holder, ReportFields.At(this, 88));
        public unsafe User User => new User(m_holder, ReportFields.At(this, 200));
        public UInt64 ObjectId => ReportFields.U64(this, 240);
    }
}
