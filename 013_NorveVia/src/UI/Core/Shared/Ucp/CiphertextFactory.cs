using System.Security;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Represents a component that can create new instances of <see cref="SensitiveData.Ciphertext"/> class from plaintext
    /// </summary>
    public sealed class CiphertextFactory : ICiphertextFactory
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SensitiveData.Ciphertext"/> class from string.
        /// </summary>
        /// <param name="plainText">An unsecured string to be converted.</param>
        /// <returns>Initialized instance of <see cref="SensitiveData.Ciphertext"/> class.</returns>
        public SensitiveData.Ciphertext CreateFrom(string plainText)
        {
            // The string overload only converts and delegates, so both overloads create the
            // ciphertext through the same explicit conversion.
            return CreateFrom(plainText.ToSecureString());
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SensitiveData.Ciphertext"/> class from secure string.
        /// </summary>
        /// <param name="secureString">A secure string to be converted.</param>
        /// <returns>Initialized instance of <see cref="SensitiveData.Ciphertext"/> class.</returns>
        public SensitiveData.Ciphertext CreateFrom(SecureString secureString)
        {
            // The explicit conversion operator of SensitiveData.Ciphertext does all the work. This
            // factory adds no checks of its own.
            return (SensitiveData.Ciphertext)secureString;
        }
    }
}
