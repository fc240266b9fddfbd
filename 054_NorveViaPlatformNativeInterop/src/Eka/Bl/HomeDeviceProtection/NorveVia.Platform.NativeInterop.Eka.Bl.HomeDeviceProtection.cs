/*
 * Uint enum of connection media; Unknown is 0 and the default.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    public enum ConnectionMedia : uint
    {
        Unknown = 0u,
        Wireless = 1u,
        Wired = 2u,
    }
}
