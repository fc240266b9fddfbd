/*
 * Uint-backed connection states, numbered from 0 for Unknown to 3 for Connected.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    public enum SvmConnectionStatus : uint
    {
        Unknown,

        ConnectionUnavailable,

        Disconnected,

        Connected
    }
}
