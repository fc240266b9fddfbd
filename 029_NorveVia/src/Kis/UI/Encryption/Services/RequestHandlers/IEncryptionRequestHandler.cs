/*
 * Handles one request addressed by a vault path string.
 */
namespace NorveVia.Kis.UI.Encryption.Services.RequestHandlers
{
    public interface IEncryptionRequestHandler
    {
        void ProcessRequest(string vaultPath);
    }
}
