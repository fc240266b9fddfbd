// Field properties that the records of bl.notification_center.cs compare in Equals and do not declare.
// The native layout is inferred from callers: fields follow the one each record places at 0, in the
// order Equals names them (32-byte text fields, 4-byte numbers, 1-byte flags, an 8-byte time).
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public partial class ProtectionScoreData
    {
        public unsafe ushort Total => *(ushort*)F.At(this, 2);
        public ProtectionScoreState State => (ProtectionScoreState)F.U32(this, 4);
    }

    public partial class ThreatData
    {
        public string ThreatName => F.Text(this, 8);
        public string Hash => F.Text(this, 40);
        public string ObjectName => F.Text(this, 72);
        public string SecureListLink => F.Text(this, 104);
        public bool IsProcessing => F.Flag(this, 136);
        public DateTime Timestamp => F.Time(this, 144);
        public bool IsCryptoJackingThreat => F.Flag(this, 152);
    }

    public partial class ThreatGroupData
    {
        public uint GroupSize => F.U32(this, 4);
        public bool IsProcessing => F.Flag(this, 8);
    }
}
