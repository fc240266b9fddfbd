using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace NorveVia.UI.Framework.Cryptography
{
    /// <summary>
    /// SHA-256 digests as upper-case hex strings.
    /// </summary>
    public static class HashProvider
    {
        public static string CalculateSha256FromFile(string filePath)
        {
            if (filePath == null) throw new ArgumentNullException(nameof(filePath));

            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return Convert.ToHexString(SHA256.HashData(stream));
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of <paramref name="data"/>.
        /// </summary>
        public static string CalculateSha256FromString(string data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(data)));
        }
    }
}
