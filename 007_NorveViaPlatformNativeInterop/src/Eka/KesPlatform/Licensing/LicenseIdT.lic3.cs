// Field properties that LicenseIdT.cs compares in Equals and does not declare. The layout is inferred as the
// product licensing copies describe the same record (Eka/Product/Licensing KeySerialNumberT and TicketIdT):
// the format (4 bytes) at 0, the key serial number embedded at 4, the ticket id embedded at 16. The embedded
// records are views on this record's memory, as the other wrappers' embedded fields are.
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    public partial class LicenseIdT
    {
        public LicenseFormat Format => (LicenseFormat)F.U32(this, 0);

        public unsafe KeySerialNumberT KeyId
        {
            get
            {
                var value = new KeySerialNumberT(m_holder, F.At(this, 4));
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe TicketIdT TicketId
        {
            get
            {
                var value = new TicketIdT(m_holder, F.At(this, 16));
                GC.KeepAlive(this);
                return value;
            }
        }
    }
}
