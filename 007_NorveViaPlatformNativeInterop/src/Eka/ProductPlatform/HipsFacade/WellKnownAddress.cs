/*
 * Well-known address kinds; Invalid is 0, so an uninitialized value reads as Invalid.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    public enum WellKnownAddress : uint
    {
        Invalid = 0,
        DHCP = 1,
        DNS = 2,
        WINS = 3,
        GW = 4,
        DEFGW = 5,
        DC = 6,
        HPROXY = 7,
    }
}
