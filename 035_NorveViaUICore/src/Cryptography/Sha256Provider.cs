/*
 * Computes SHA-256 hashes of files or strings through HashProvider. For files, unless the flag is
 * false, hashing runs inside a DisableWow64FsRedirection scope that is disposed after returning;
 * otherwise Disposable.Empty lets the same using block serve.
 */
using NorveVia.UI.Framework.Cryptography;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.FileSystem;

namespace NorveVia.UI.Core.Cryptography
{
    public sealed class Sha256Provider : ISha256Provider
    {
        public string FromFile(string filePath, bool assureDisableWow64FsRedirection = true)
        {
            using (!assureDisableWow64FsRedirection ? Disposable.Empty : new DisableWow64FsRedirection(true))
            {
                return NorveVia.UI.Framework.Cryptography.HashProvider.CalculateSha256FromFile(filePath);
            }
        }

        public string FromString(string data)
        {
            return NorveVia.UI.Framework.Cryptography.HashProvider.CalculateSha256FromString(data);
        }
    }
}
