/*
 * Lists network types 0 to 3, with Unknown as the default. The same names carry the same numbers
 * in KsnNetworkType.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
    public enum NetworkType : uint
    {
        Unknown = 0,
        Public = 1,
        Home = 2,
        Work = 3,
    }
}
