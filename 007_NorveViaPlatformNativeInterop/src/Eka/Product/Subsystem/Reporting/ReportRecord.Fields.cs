using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The fields of the report records that their Equals (ReportRecord.cs) and the report views
    // read beside the first field of each record. The native layouts give no offsets: they are
    // laid out in the order that Equals names them, four-byte numbers and enums, eight-byte
    // counters and times (Unix seconds), 32-byte native texts, nested records inline, and a
    // derived report's fields after those of its base.

    public partial class ReportRecord
    {
        public NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity Severity => (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity)ReportFields.U32(this, 4);
        public UInt32 TaskId => ReportFields.U32(this, 8);
        public UInt32 TaskGroup => ReportFields.U32(this, 12);
        public DateTime Timestamp => ReportFields.Time(this, 16);
        public String SystemUsername => ReportFields.Text(this, 24);
        public String Hostname => ReportFields.Text(this, 56);
    }

    public partial class User
    {
        public UInt32 Type => ReportFields.U32(this, 32);
    }

    public partial class BaseRecord
    {
        public UInt32 Type => ReportFields.U32(this, 8);
        public UInt32 Revision => ReportFields.U32(this, 12);
    }

    public partial class Object
    {
        public UInt32 Status => ReportFields.U32(this, 4);
        public String Name => ReportFields.Text(this, 8);
        public String Directory => ReportFields.Text(this, 40);
        public UInt32 Flags => ReportFields.U32(this, 72);
        public Byte[] Sha256 => ReportFields.Bytes(this, 76, 32);
        public Byte[] Md5 => ReportFields.Bytes(this, 108, 16);
        public DateTime Date => ReportFields.Time(this, 128);
    }

    public partial class Result
    {
        public String Name => ReportFields.Text(this, 8);
        public UInt32 Verdict => ReportFields.U32(this, 40);
        public UInt32 Danger => ReportFields.U32(this, 44);
        public UInt32 Status => ReportFields.U32(this, 48);
        public UInt32 SourceFlags => ReportFields.U32(this, 52);
        public UInt32 DecisionReason => ReportFields.U32(this, 56);
        public UInt64 ThreatId => ReportFields.U64(this, 64);
        public Boolean IsCryptoJacking => ReportFields.Flag(this, 72);
        public Boolean IsUiNotification => ReportFields.Flag(this, 73);
        public Boolean IsNotifyOnly => ReportFields.Flag(this, 74);
    }

    public partial class DetectObjectInfoReport
    {
        public unsafe BaseRecord BaseRecord => new BaseRecord(m_holder, ReportFields.At(this, 88));
        public unsafe Object Object => new Object(m_holder, ReportFields.At(this, 104));
        public unsafe Result Result => new Result(m_holder, ReportFields.At(this, 240));
        public unsafe User User => new User(m_holder, ReportFields.At(this, 320));
    }

    public partial class Application
    {
        public UInt32 Pid => ReportFields.U32(this, 4);
        public String Name => ReportFields.Text(this, 8);
        public String Directory => ReportFields.Text(this, 40);
        public String Description => ReportFields.Text(this, 72);
    }

    public partial class RemoteDetectInfo
    {
        public UInt32 SessionId => ReportFields.U32(this, 4);
        public String HostName => ReportFields.Text(this, 8);
        public String HostIpAddress => ReportFields.Text(this, 40);
    }

    public partial class ApplicationDetectObjectInfoReport
    {
        public unsafe Application Application => new Application(m_holder, ReportFields.At(this, 360));
        public unsafe RemoteDetectInfo RemoteInfo => new RemoteDetectInfo(m_holder, ReportFields.At(this, 472)); // Application is 112 bytes (OdsScanTaskFinishedReport.cs)
    }

    public partial class ScanTaskReport
    {
        public String TaskProfileName => ReportFields.Text(this, 360);
        public UInt32 SessionId => ReportFields.U32(this, 392);
        public String DisplayName => ReportFields.Text(this, 400);
    }

    public partial class ProfileReport
    {
        public UInt32 SessionId => ReportFields.U32(this, 88);
        public UInt32 Error => ReportFields.U32(this, 92);
        public UInt32 Verdict => ReportFields.U32(this, 96);
        public UInt32 DecisionReason => ReportFields.U32(this, 100);
        public unsafe User User => new User(m_holder, ReportFields.At(this, 104));
        public String ApplicationName => ReportFields.Text(this, 144);
        public String ApplicationDirectory => ReportFields.Text(this, 176);
    }

    public partial class ScanTaskProfileReport
    {
        public ScanType ScanType => (ScanType)ReportFields.U32(this, 208);
    }

    public partial class ScanTaskProfileSettingsReport
    {
        public unsafe ScanSettings Settings => new ScanSettings(m_holder, ReportFields.At(this, 216));
    }

    public partial class ScanSettings
    {
        public HeuristicLevel HeuristicLevel => (HeuristicLevel)ReportFields.U32(this, 4);
        public Boolean UseIStreams => ReportFields.Flag(this, 8);
        public Boolean UseIChecker => ReportFields.Flag(this, 9);
        public ScanAction ScanAction => (ScanAction)ReportFields.U32(this, 12);
    }

    public partial class ScanStatistics
    {
        public UInt64 TotalThreatsFound => ReportFields.U64(this, 8);
        public UInt64 TotalDetectedExact => ReportFields.U64(this, 16);
        public UInt64 TotalUntreated => ReportFields.U64(this, 24);
        public UInt64 TotalDisinfected => ReportFields.U64(this, 32);
        public UInt64 TotalDeleted => ReportFields.U64(this, 40);
        public UInt64 TotalAbandoned => ReportFields.U64(this, 48);
        public UInt64 TotalArchived => ReportFields.U64(this, 56);
        public UInt64 TotalPacked => ReportFields.U64(this, 64);
        public UInt64 TotalmPswProtected => ReportFields.U64(this, 72);
        public UInt64 TotalCorrupted => ReportFields.U64(this, 80);
        public UInt64 TotalScanErrors => ReportFields.U64(this, 88);
        public UInt64 TotalNotDeleted => ReportFields.U64(this, 96);
        public UInt64 TotalNotProcessed => ReportFields.U64(this, 104);
        public DateTime StartTime => ReportFields.Time(this, 112);
        public DateTime FinishTime => ReportFields.Time(this, 120);
        public UInt32 Progress => ReportFields.U32(this, 128);
    }

    public partial class ScanTaskFinishedReport
    {
        public UInt32 SessionId => ReportFields.U32(this, 88);
        public ScanType ScanType => (ScanType)ReportFields.U32(this, 92);
        public unsafe ScanStatistics Statistics => new ScanStatistics(m_holder, ReportFields.At(this, 96));
        public Boolean IsFakeStatistics => ReportFields.Flag(this, 232);
        public UInt32 Verdict => ReportFields.U32(this, 236);
        public String DisplayName => ReportFields.Text(this, 240);
        public String TaskName => ReportFields.Text(this, 272);
        public UInt32 ScanObjectsCount => ReportFields.U32(this, 304);
    }

    internal static unsafe class ReportFields
    {
        internal static byte* At(EkaStruct record, int offset) => (byte*)record.NativeValue + offset;

        internal static UInt32 U32(EkaStruct record, int offset)
        {
            var value = *(UInt32*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        internal static void SetU32(EkaStruct record, int offset, UInt32 value)
        {
            *(UInt32*)At(record, offset) = value;
            GC.KeepAlive(record);
        }

        internal static UInt64 U64(EkaStruct record, int offset)
        {
            var value = *(UInt64*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        internal static Boolean Flag(EkaStruct record, int offset)
        {
            var value = *At(record, offset) != 0;
            GC.KeepAlive(record);
            return value;
        }

        internal static DateTime Time(EkaStruct record, int offset) => Module1.FromUnixSeconds(U64(record, offset));

        internal static String Text(EkaStruct record, int offset)
        {
            var value = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }

        internal static String Chars(EkaStruct record, int offset)
        {
            var value = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }

        internal static Byte[] Bytes(EkaStruct record, int offset, int count)
        {
            var value = new ReadOnlySpan<byte>(At(record, offset), count).ToArray();
            GC.KeepAlive(record);
            return value;
        }
    }
}
