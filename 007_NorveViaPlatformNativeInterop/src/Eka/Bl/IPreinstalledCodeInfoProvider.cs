using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface for getting information about preinstalled activation code written in registry
    // The other part (054's generation) carries the interface id and the out forms.
    public partial interface IPreinstalledCodeInfoProvider : IUnknownInterface, System.IDisposable
    {
        // Returns preinstalled activation code or empty string if code not available
        string GetPreinstalledCode();

		// Returns decrypted preinstalled activation code or empty string if code not available
		string GetDecryptedPreinstalledCode();
    }
}
