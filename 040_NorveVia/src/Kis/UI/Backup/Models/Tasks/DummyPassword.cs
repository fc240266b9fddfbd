/*
 * Holds a fixed placeholder password, ten copies of one character as a SecureString, and checks
 * whether a given password equals it exactly or contains that character anywhere.
 */
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Extensions.Strings;
using System.Linq;
using System.Security;

namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    public sealed class DummyPassword
    {
        const char PasswordChar = '\u1D80';
        const int PasswordLength = 10;

        public SecureString Password { get; } = new string(PasswordChar, PasswordLength).ToSecureString();

        /// <summary>
        /// An empty password returns false before any character conversion.
        /// </summary>
        public bool HasAnyDummyCharsIn(SecureString password) => password.Length > 0 && password.ToCharArray().Any(ch => ch == PasswordChar);

        public bool IsDummyPassword(SecureString password) => password.IsEqualTo(Password);
    }
}
