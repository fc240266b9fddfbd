using System.Security;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.SensitiveData
{
    /// <summary>
    /// A secret (user name, password, one-time code) on its way to a Ucp session, held in a
    /// read-only copy of the caller's SecureString so it never becomes a plain string.
    /// </summary>
    public sealed class Ciphertext
    {
        private readonly SecureString _secret;

        private Ciphertext(SecureString secret)
        {
            _secret = secret;
        }

        public static explicit operator Ciphertext(SecureString secureString)
        {
            Guard.ArgumentIsNotNull(secureString);
            var copy = secureString.Copy();
            copy.MakeReadOnly();
            return new Ciphertext(copy);
        }
    }
}
