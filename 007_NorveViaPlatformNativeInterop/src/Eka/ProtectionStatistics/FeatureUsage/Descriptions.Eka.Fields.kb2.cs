// Field properties of the Descriptions.Eka.cs wrappers that their Equals methods compare and their callers
// read or set, but the file does not declare. The native layout is inferred from callers: each record's own
// fields follow its base's (ShowChatScenarioData ends at 146, ClickChatScenarioData at 98), in the order
// Equals names them (32-byte text fields, 4- and 8-byte numbers, 1-byte flags).
using System;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    public partial class SelectRegionChatClickData
    {
        public Boolean IsAutoSelected => F.Flag(this, 98);
        public Boolean IsWrongRegion => F.Flag(this, 99);
        public String SelectedRegion => F.Text(this, 104);
    }

    public partial class ChatClosedData
    {
        public unsafe String LastMessageTechnicalIdentifier
        {
            get => F.Text(this, 152);
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)F.At(this, 152), value); GC.KeepAlive(this); }
        }

        public unsafe String LastMessageBusinessIdentifier
        {
            get => F.Text(this, 184);
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)F.At(this, 184), value); GC.KeepAlive(this); }
        }
    }

    public partial class ShowOnboardingFeaturePromoData
    {
        public String FeatureType => F.Text(this, 152);
    }

    public partial class ClickOnboardingFeaturePromoData
    {
        public String FeatureType => F.Text(this, 104);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class DriveType
    {
        public Boolean IsRemovableHardDisk => F.Flag(this, 1);
    }

    public partial class UiStatisticsMapItem
    {
        public String BusinessIdentifier => F.Text(this, 32);
        public String Scenario => F.Text(this, 64);
        public String FeatureName => F.Text(this, 96);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    public partial class UiSkinSettings
    {
        public unsafe Boolean IsReboot
        {
            get => F.Flag(this, 32);
            set { *F.At(this, 32) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Update
{
    public partial class ProgressInfo
    {
        public unsafe UInt32 Percent
        {
            get => F.U32(this, 16);
            set { *(UInt32*)F.At(this, 16) = value; GC.KeepAlive(this); }
        }
        public UInt64 DownloadedSizeTotal => F.U64(this, 24);
        public UInt32 DownloadSpeed => F.U32(this, 32);
        public String SelectedSource => F.Text(this, 40);
        public String FileName => F.Text(this, 72);
        public DateTime StartTime => F.Time(this, 104);
        public UInt64 Duration => F.U64(this, 112);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class ReportSize
    {
        public UInt64 Size => F.U64(this, 32);
    }
}
