/*
 * Adds two email list queries, GetAvailableEmails and GetRegularVisibleEmails, to the inherited
 * regular-check and breach-marking storage operations.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services
{
    public interface ICompromisedEmailStorageService : ICompromisedAccountsStorageService
    {
        List<DetectedCompromisedAccountData> GetAvailableEmails();

        List<DetectedCompromisedAccountData> GetRegularVisibleEmails();
    }
}
