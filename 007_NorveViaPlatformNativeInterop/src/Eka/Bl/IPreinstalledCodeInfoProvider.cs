using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface for getting information about preinstalled activation code written in registry
    [Interface(Id = 2994897436)]
    public interface IPreinstalledCodeInfoProvider : IUnknownInterface, System.IDisposable
    {
        // Returns true if preinstalled code available
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPreinstalledCodeAvailable();

        // Returns preinstalled activation code or empty string if code not available
        string GetPreinstalledCode();

		// Returns decrypted preinstalled activation code or empty string if code not available
		string GetDecryptedPreinstalledCode();

        // The same code through an out parameter (the form 054's generation declares); valid only when the result is ResultCode.Ok
        ResultCode GetDecryptedPreinstalledCode(out string code);
    }
}
