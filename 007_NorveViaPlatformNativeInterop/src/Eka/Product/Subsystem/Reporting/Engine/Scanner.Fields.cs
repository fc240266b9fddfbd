using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Engine
{
    // The fields that the Equals of the engine records in Scanner.cs read and that file does not
    // hold. The native layouts give no offsets: inferred, after the fields the file reads: the record
    // count (4 bytes) after the 8-byte base version; EngineInfo holds Scanner (a 32-byte text), then
    // SSB and KDB (16 bytes each).
    public partial class SSB
    {
        public UInt32 RecordCount => ReportFields.U32(this, 8);
    }

    public partial class KDB
    {
        public UInt32 RecordCount => ReportFields.U32(this, 8);
    }

    public partial class EngineInfo
    {
        public unsafe SSB Ssb => new SSB(m_holder, ReportFields.At(this, 32));
        public unsafe KDB Kdb => new KDB(m_holder, ReportFields.At(this, 48));
    }
}
