using System.Security;
using JetBrains.Annotations;

namespace NorveVia.UI.Platform.Services
{
    /// <summary>
    /// Secure string validator for settings.
    /// </summary>
    [PublicAPI]
    public interface ISecureStringValidator
    {
        /// <summary>
        /// Check if secure string was match regex.
        /// </summary>
        /// <param name="secureString">secure string containing the credentials.</param>
        /// <param name="regexMatch">regex that contains patterns for validation.</param>
        bool MatchesRegex(SecureString secureString, string regexMatch);
    }
}
