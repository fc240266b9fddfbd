/*
 * Runs signature detection on all ports (0) or on non-standard ports only (1).
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns
{
    public enum SignatureDetectorMode : uint
    {
        OnAllPorts = 0x00000000,
        OnNonStandardPortsOnly = 0x00000001
    }
}
