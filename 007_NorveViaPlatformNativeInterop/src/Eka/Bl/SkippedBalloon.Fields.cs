// The fields after BalloonId that SkippedBalloon's Equals compares, in its order; the postponed
// balloon entry of the notification center reads them. The layout is inferred as the other
// inferred records of this assembly are: four-byte numbers and enums in 8-byte slots after
// BalloonId at 0, then the optional report time (16 bytes). The real offsets are not known.
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class SkippedBalloon
    {
        public uint ComponentId => F.U32(this, 8);
        public NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity Severity => (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity)F.U32(this, 16);
        public uint NotificationId => F.U32(this, 24);
        public DateTime? ReportTimestamp => NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBankingFields.OptionalTime(this, 32);
    }
}
