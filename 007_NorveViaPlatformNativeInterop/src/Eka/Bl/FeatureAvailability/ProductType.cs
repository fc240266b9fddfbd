/*
 * Bit flags for product types. Any is declared first but equals (1 << 9) - 1 = 511, which is
 * exactly the nine single-bit values from Kav (1) through Ksde (256).
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum ProductType
    {
        Unknown = 0,
        Any = (1 << 9) - 1,
        Kav = 1 << 0,
        Kis = 1 << 1,
        Pure = 1 << 2,
        ZennonixPc = 1 << 3,
        ZennonixFs = 1 << 4,
        Kfa = 1 << 5,
        Saas = 1 << 6,
        Kes = 1 << 7,
        Ksde = 1 << 8,
        /// <summary>
        /// Zennonix is the union of ZennonixPc (8) and ZennonixFs (16), which is 24.
        /// </summary>
        Zennonix = ZennonixPc | ZennonixFs
    }
}
