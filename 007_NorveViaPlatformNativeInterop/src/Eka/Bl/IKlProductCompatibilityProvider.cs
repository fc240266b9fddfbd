using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface for getting default products compatibility flags

    [Interface(Id = 2577152748)]
    public interface IKlProductCompatibilityProvider : IUnknownInterface, System.IDisposable
    {
        // Returns compatibility flags for products installed on current PC
        uint GetInstalledProductCompatibilityFlags(KlProduct.Id productId);

        // Returns default compatibility flags for specified product
        uint GetProductSupportFlags(KlProduct.Id productId);

        // Returns default compatibility flags for specified product

        uint GetProductSupportFlags2(KlProduct.Id productId, uint scenario);

        /// <summary>
        /// Returns the localization chosen for the given product; the return type allows no failure
        /// signal besides the string itself.
        /// </summary>
        string GetSuitableLocalization(KlProduct.Id productId);
    }
}
