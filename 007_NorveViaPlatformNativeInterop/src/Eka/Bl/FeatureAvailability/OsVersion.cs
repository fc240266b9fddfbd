/*
 * Bit flags for operating system versions, one bit per release from Win7 (1) to MacOS12 (2048),
 * with named groups built by OR-ing them.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum OsVersion
    {
        Unknown = 0,
        Win7 = 1 << 0,
        Win8 = 1 << 1,
        Win10 = 1 << 2,
        Win11 = 1 << 3,
        Win2008R2 = 1 << 4,
        Win2012R2 = 1 << 5,
        Win2016 = 1 << 6,
        Win2019 = 1 << 7,
        Win2022 = 1 << 8,
        MacOS10 = 1 << 9,
        MacOS11 = 1 << 10,
        MacOS12 = 1 << 11,
        AnyDesktop = Win7 | Win8 | Win10 | Win11,
        AnyServer = Win2008R2 | Win2012R2 | Win2016 | Win2019 | Win2022,
        AnyMac = MacOS10 | MacOS11 | MacOS12,
        /// <summary>
        /// AnyDesktop is 15, AnyServer is 16+32+64+128+256 = 496 and AnyMac is 512+1024+2048 =
        /// 3584, so Any is 4095, with all twelve bits set.
        /// </summary>
        Any = AnyDesktop | AnyServer | AnyMac
    }
}
