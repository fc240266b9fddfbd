/*
 * Gives HIPS rule groups fixed numbers: 0 to 7 contiguous, then Undefined at 255 and KLAppUnknown
 * at 256.
 */
namespace NorveVia.Kis.UI.ApplicationControl.Enums;

/// <summary>
/// Groups of HIPS rule.
/// </summary>
public enum HipsGroup
{
    KLAppTrusted = 0,
    KLAppRestrictedLow = 1,
    KLAppRestrictedHi = 2,
    KLAppUntrusted = 3,
    KLAppSecurity = 4,
    KLAppRoot = 5,
    KLAppSBBrowser = 6,
    KLAppSBSimple = 7,
    Undefined = 255,
    KLAppUnknown = 256,
}
