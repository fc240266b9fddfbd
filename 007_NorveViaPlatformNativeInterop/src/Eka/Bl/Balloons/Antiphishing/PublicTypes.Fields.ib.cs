// Field properties of the PublicTypes.cs wrappers that their Equals methods compare but the file
// does not declare. The native layout is inferred from callers: fields follow the ones the file
// places, in the order Equals names them (32-byte text fields, 4-byte numbers, 1-byte flags).
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Antiphishing
{
    public partial class PhishingLinkProcessedBalloon
    {
        public Result Result => (Result)F.U32(this, 0);
        public string ApplicationName => F.Text(this, 8);
        public string Url => F.Text(this, 40);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.WebAntivirus
{
    public partial class WebInfectedDownloadProcessedBalloon
    {
        public Result Result => (Result)F.U32(this, 0);
        public string ApplicationName => F.Text(this, 8);
        public string Url => F.Text(this, 40);
        public string MalwareType => F.Text(this, 72);
        public bool IsDetectedByIp => F.Flag(this, 104);
    }

    public partial class WebSslConnectionBlockedBalloon
    {
        public SslConnectionBlockedDescription Description => (SslConnectionBlockedDescription)F.U32(this, 0);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SystemWatcher
{
    public partial class MalwareActionRolledBackBalloon
    {
        public RollbackAction Action => (RollbackAction)F.U32(this, 0);
        public string MalwareType => F.Text(this, 8);
        public string ApplicationName => F.Text(this, 40);
    }

    public partial class MalwareProcessedBalloon
    {
        public MalwareProcessedResult Result => (MalwareProcessedResult)F.U32(this, 0);
        public string MalwareType => F.Text(this, 8);
        public string ApplicationName => F.Text(this, 40);
        public bool IsSuspicious => F.Flag(this, 72);
        public string ApplicationPath => F.Text(this, 80);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public partial class Group
    {
        public GroupId GroupId => (GroupId)F.U32(this, 0);
        public NotificationSeverity Severity => (NotificationSeverity)F.U32(this, 4);
        public unsafe IList<Notification> Notifications => new FieldVectorCollection<Notification>(new StructHolderFieldReference(m_holder, F.At(this, 8)));
    }

    public partial class AggregatedProtectionStatus
    {
        public AggregatedStatus Status => (AggregatedStatus)F.U32(this, 0);
        public NotificationSeverity Severity => (NotificationSeverity)F.U32(this, 4);
        public string CustomMessage => F.Text(this, 8);
        public string ContentId => F.Text(this, 40);
    }

    public partial class IpmLicenseNotificationData
    {
        public string Description => F.Text(this, 32);
        public bool IsDefault => F.Flag(this, 64);
        public string ContentId => F.Text(this, 72);
    }

    public partial class FunctionalityLevel
    {
        public UpdaterLevel UpdaterLevel => (UpdaterLevel)F.U32(this, 0);
        public ProtectionLevel ProtectionLevel => (ProtectionLevel)F.U32(this, 4);
    }

    public partial class LicenseData
    {
        public int RemainingDays => (int)F.U32(this, 8);
        public unsafe FunctionalityLevel FunctionalityLevel => new FunctionalityLevel(m_holder, F.At(this, 12));
    }

    public partial class ActivationCodeData
    {
        public unsafe FunctionalityLevel FunctionalityLevel => new FunctionalityLevel(m_holder, F.At(this, 32));
    }

    public partial class ReservedPortalLicenseData
    {
        public unsafe FunctionalityLevel FunctionalityLevel => new FunctionalityLevel(m_holder, F.At(this, 4));
    }
}
