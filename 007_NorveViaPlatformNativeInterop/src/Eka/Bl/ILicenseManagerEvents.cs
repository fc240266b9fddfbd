using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Notifies about license state changed inside of license manager
    [Interface(Id = 1015263515)]
    public interface ILicenseManagerEvents : IUnknownInterface, System.IDisposable
    {
        // Called when active license state changed inside of Licme 
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnActiveLicenseStateChanged(LicenseState state, LicenseCheckData data);

        // Called when reserved license state changed inside of Licme 
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnReservedLicenseStateChanged(LicenseState state, string code);
    }
}
