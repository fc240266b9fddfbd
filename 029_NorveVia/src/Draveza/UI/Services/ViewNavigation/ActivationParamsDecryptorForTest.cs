/*
 * Returns the input only URL-decoded, with no Base64 or AES step, so plain text passes straight
 * through.
 */
using System.Net;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    public sealed class ActivationParamsDecryptorForTest : IActivationParamsDecryptor
    {
        /// <inheritdoc/>
        public string Decrypt(string data)
        {
            return WebUtility.UrlDecode(data);
        }
    }
}
