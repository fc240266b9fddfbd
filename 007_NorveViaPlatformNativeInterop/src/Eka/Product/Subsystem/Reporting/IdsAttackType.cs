/*
 * Attack scope: OnlyLocalPort is 0 and WithIPAddresses is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum IdsAttackType
    {
        OnlyLocalPort,

        WithIPAddresses
    }
}
