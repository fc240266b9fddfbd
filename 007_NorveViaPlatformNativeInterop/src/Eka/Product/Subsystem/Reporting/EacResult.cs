/*
 * Rule outcome: Undefined is 0, Allow 1 and Deny 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum EacResult
    {
        Undefined,

        Allow,

        Deny
    }
}
