/*
 * Note flag: None is 0 and VerdictCollision is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum FirewallNote
    {
        None,

        VerdictCollision
    }
}
