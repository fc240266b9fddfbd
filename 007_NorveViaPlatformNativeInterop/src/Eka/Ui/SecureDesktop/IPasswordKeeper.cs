/*
 * Declares a password interface that checks a SecureString, with a flag to remember the result for
 * the session, reports or clears that session state, and computes a hash string; unlike most
 * interfaces here it does not extend IDisposable.
 */
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop;

[Interface(Id = 2336093746u)]
public interface IPasswordKeeper : IUnknownInterface
{
    bool IsVerifiedForSession();

    void ResetVerifiedForSession();

    bool CheckPassword(SecureString password, bool rememberForSession);

    string CalculateHash(SecureString password);
}
