/*
 * Hashes and verifies a SecureString password and tracks the verified state, optionally per
 * session, with resets and a change event.
 */
using System;
using System.Security;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface IPasswordVerifier
{
    string GetPasswordHash(SecureString password);
    bool VerifyPassword(SecureString password, bool rememberForSession = false);
    bool IsPasswordVerified { get; }
    void ResetVerified();
    void ResetVerifiedForSession();
    event EventHandler VerifiedStateChanged;
}

} // NorveVia.UI.Platform.Services.Settings
