/*
 * Action status, numbered from NotSpecified 0 to ActionCreateRule 3.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum FirewallStatus
    {
        NotSpecified,

        ActionAllowed,

        ActionDenied,

        ActionCreateRule
    }
}
