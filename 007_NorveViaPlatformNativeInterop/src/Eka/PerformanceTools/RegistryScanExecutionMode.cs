/*
 * Four registry scan modes as unsigned 32-bit values, with BackgroundScan being zero.
 */
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    public enum RegistryScanExecutionMode : uint
    {
        BackgroundScan = 0,
        Scan = 1,
        Fix = 2,
        ScanPromo = 3,
    }
}
