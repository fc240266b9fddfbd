using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface for getting information about license tier name
    [Interface(Id = 3807483855)]
    public interface ILicenseNameInfoProvider : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Resolves a tier id to both a brand name and a tier name in one call.
        /// </summary>
        ResultCode GetLicenseName(uint tierId, out string brandName, out string licenseTierName);
    }
}
