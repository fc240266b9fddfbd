// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product_platform.error_reporting
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DumpLocationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ErrorReportingBetaFeedbackSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ErrorReportingServiceSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ErrorReportingSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ErrorReportingSupportSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IReportingFilesCollectionObserver
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISendFilesCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KnownPrefixes
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReportFile
    {
    }
}
