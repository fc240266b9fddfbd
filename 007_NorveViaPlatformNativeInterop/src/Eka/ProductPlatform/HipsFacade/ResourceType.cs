/*
 * Resource node kinds, numbered 0 to 10 with no gaps; a zero-initialized field reads as Unknown.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    public enum ResourceType : uint
    {
        Unknown = 0,
        File = 1,
        Reg = 2,
        Device = 3,
        Privileges = 4,
        WebService = 5,
        IPRange = 6,
        Severity = 7,
        Exclusion = 8,
        NetZone = 9,
        Group = 10
    }
}
