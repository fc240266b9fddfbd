/*
 * Address trust flag: Untrusted is 0 and Trusted is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum AddressTrustedStatus
    {
        Untrusted,

        Trusted
    }
}
