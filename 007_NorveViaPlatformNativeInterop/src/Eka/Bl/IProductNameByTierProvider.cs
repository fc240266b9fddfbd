/*
 * Looks up brand and product-tier names for a numeric tier id, returning both through out strings
 * plus a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 3082566628)]
    public interface IProductNameByTierProvider : IUnknownInterface, System.IDisposable
    {
        ResultCode GetProductName(uint tierId, out string brandName, out string productTierName);
    }
}
