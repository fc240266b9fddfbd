using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The fields that IntegrityCheckReport's Equals reads and its file does not hold. The native
    // layout gives no offsets: inferred, after the ReportRecord fields (which end at 88), in the order
    // the code names them: three 32-byte texts, Module (104 bytes, see Module.Fields.cs), the error
    // as a 4-byte value, User (40 bytes), the session id.
    public partial class IntegrityCheckReport
    {
        public String TaskProfileName => ReportFields.Text(this, 88);
        public String ApplicationName => ReportFields.Text(this, 120);
        public String ApplicationDirectory => ReportFields.Text(this, 152);
        public unsafe Module Module => new Module(m_holder, ReportFields.At(this, 184));
        public Int32 Error => unchecked((Int32)ReportFields.U32(this, 288));
        public unsafe User User => new User(m_holder, ReportFields.At(this, 296));
        public Int32 SessionId => unchecked((Int32)ReportFields.U32(this, 336));
    }
}
