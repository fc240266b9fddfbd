// Stand-in for the Zalsalio UI host (absent): the password security service the host hands to 052's
// vulnerability-check setting, declared with the members 052 calls.
using System.Threading.Tasks;

namespace NorveVia.Zalsalio.UI.Database.Services.PasswordSecurity
{
    /// <summary>
    /// The check of stored passwords against known data breaches.
    /// </summary>
    public interface IPasswordSecurityProvider
    {
        bool IsCompromisedPasswordCheckEnabled { get; }

        void EnableCompromisedPasswordCheck(bool enable);

        Task UpdateCacheAsync();
    }
}
