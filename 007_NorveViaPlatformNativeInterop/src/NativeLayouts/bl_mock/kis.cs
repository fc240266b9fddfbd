// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl_mock.kis
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AskActionStubInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BlMockConfiguration
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CertificateCheckVerdict
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CertificateCheckVerdictInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EnableVpnStubInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileDownloadControlHtmlAlertData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IntermediateStubParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InternetControlHtmlAlertData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MailAttachHtmlAlertData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PersonalInfoControlHtmlAlertData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SafeNavigateAlreadyRunningStubInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SafeNavigateErrorStubInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SafeNavigatedStubInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelfDefenceVerdictInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SubscriptionExpiredStubInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrafficLimitExceededStub
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnsupportedLocationStubInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WebSiteBlockingInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WebSiteCategory
    {
    }
}
