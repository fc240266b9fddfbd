/*
 * Rule kinds from 0 to 6; a zeroed RuleType reads as GlobalDeny.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    public enum RuleType : uint
    {
        GlobalDeny = 0,
        LocalAllow = 1,
        LocalDeny = 2,
        Packet = 3,
        AppSeverity = 4,
        Exclusions = 5,
        AppWeb = 6
    }
}
