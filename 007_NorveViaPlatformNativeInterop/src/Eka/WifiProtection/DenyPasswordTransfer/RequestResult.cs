/*
 * Records a one-time answer: DenyOnce is 0 and AllowOnce is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection.DenyPasswordTransfer;

public enum RequestResult : uint
{
    DenyOnce,
    AllowOnce
}
