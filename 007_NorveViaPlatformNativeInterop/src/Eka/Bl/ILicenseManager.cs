using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface to check license code locally
    [Interface(Id = 1112942266)]
    public interface ILicenseManager : IUnknownInterface, System.IDisposable
    {
        // Returns state for the license
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetActiveLicenseState(out LicenseState state, out LicenseCheckData data);

        // Returns state for the reserved license
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetReservedLicenseState(out LicenseState state, out string code);
    }
}
