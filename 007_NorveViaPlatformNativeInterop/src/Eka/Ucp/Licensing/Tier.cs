/*
 * Lists account tiers as uint values counted from zero: Personal is 0, Family is 1 and Free is 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

public enum Tier : uint
{
    Personal,
    Family,
    Free
}
