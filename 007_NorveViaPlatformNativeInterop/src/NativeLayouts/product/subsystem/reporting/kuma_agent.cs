// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.kuma_agent
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentConnectionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentConnectorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentEventProviderConnectionErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentEventProviderDisabledReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentEventProviderTelemetryGapReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentServerConnectionErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentSuccessfullyConnectedToEventProviderReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentSuccessfullyConnectedToServerReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentWrongCertificateAgentReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KumaAgentWrongCertificateServerReport
    {
    }
}
