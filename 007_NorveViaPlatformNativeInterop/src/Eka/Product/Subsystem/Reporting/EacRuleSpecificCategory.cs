/*
 * Rule categories, numbered from None 0 to DefaultDeny 3.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum EacRuleSpecificCategory
    {
        None,

        TrustedUpdaters,

        GoldenImage,

        DefaultDeny
    }
}
