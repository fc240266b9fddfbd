/*
 * Classifies networks as uint values, from Unknown at 0 through Unclassified at 4.
 */
namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection;

public enum KsnNetworkType : uint
{
    Unknown,
    Public,
    Home,
    Work,
    Unclassified
}
