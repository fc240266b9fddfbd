using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface write preinstalled activation code in registry
    [Interface(Id = 813356375)]
    public interface IPreinstalledCodeWriter : IUnknownInterface, System.IDisposable
    {
        // Encrypts passed code and writes it to the PRODUCT/OEM key
        [return: MarshalAs(UnmanagedType.U1)]
        bool WritePreinstalledCode(string code);

        // Deletes preinstalled code value from registry.
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearPreinstalledCode();
    }
}
