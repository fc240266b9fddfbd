using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    /// <summary>
    /// Interface representing UCP session operations completion handler
    /// </summary>
    public interface IUcpSignSessionBaseCallback
    {
        /// <summary>
        /// Shared by the login and registration callbacks. A session either gets created or fails
        /// with a result code.
        /// </summary>
        void OnSessionCreated();

        void OnSessionError(UcpResultCode resultCode);
    }
}
