/*
 * Turns an activation parameter string back into plaintext by URL-decoding it, Base64-decoding the
 * result, then AES-decrypting it with the key and IV from ActivationKeyProvider. Any exception on
 * that path is traced and turned into an empty string.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    public sealed class ActivationParamsDecryptor : IActivationParamsDecryptor
    {
        public ActivationParamsDecryptor(ActivationKeyProvider keyProvider)
        {
            _keyProvider = Guard.EnsureArgumentIsNotNull(keyProvider, nameof(keyProvider));
        }


        public string Decrypt(string data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            try
            {
                var ciphertext = DecodeUrl(data);
                return DecryptAes(ciphertext);
            }
            catch(Exception e)
            {
                // Bad Base64, a wrong key or invalid padding all end up here, so an empty result
                // is how callers see a failed decryption.
                e.TraceExceptionSuppressed("Decrypt data exception");
                return string.Empty;
            }
        }

        private byte[] DecodeUrl(string data)
        {
            // Percent-escapes are undone before Base64 parsing, and UrlDecode also turns a plain +
            // into a space.
            var urlDecoded = WebUtility.UrlDecode(data);
            var result = Convert.FromBase64String(urlDecoded);
            return result;
        }

        private string DecryptAes(byte[] data)
        {
            using (var aesAlg = Aes.Create())
            {
                (aesAlg.Key, aesAlg.IV) = _keyProvider.GetKeyData();

                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using var msDecrypt = new MemoryStream(data);
                using var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
                using var srDecrypt = new StreamReader(csDecrypt);

                return srDecrypt.ReadToEnd();
            }
        }

        private ActivationKeyProvider _keyProvider;
    }
}
