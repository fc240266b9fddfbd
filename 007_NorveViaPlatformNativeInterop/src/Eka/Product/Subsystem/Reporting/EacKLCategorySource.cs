/*
 * Category source: LocalBases is 0 and KSNBases is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum EacKLCategorySource
    {
        LocalBases,

        KSNBases
    }
}
