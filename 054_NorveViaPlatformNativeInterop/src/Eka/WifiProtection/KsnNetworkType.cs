/*
 * Lists Ksn network types 0 to 4. Unknown is 0 and the default, and Unclassified is the separate
 * value 4.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
    public enum KsnNetworkType : uint
    {
        Unknown = 0,
        Public = 1,
        Home = 2,
        Work = 3,
        Unclassified = 4,
    }
}
