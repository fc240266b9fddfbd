/*
 * Actions a rule can take; default(RuleAction) is Allow, because Allow is 0.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    public enum RuleAction : uint
    {
        Allow = 0,
        Ask = 1,
        ByApp = 2,
        Deny = 3,
        Notify = 4
    }
}
