/*
 * States whether a network is secure: Unknown is 0, Secure is 1 and Unsecure is 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection;

public enum SecuringType : uint
{
    Unknown,
    Secure,
    Unsecure
}
