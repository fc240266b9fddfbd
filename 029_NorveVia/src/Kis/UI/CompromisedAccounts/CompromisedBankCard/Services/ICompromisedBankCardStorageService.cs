/*
 * Adds a bank card list query to the inherited regular-check and breach-marking storage
 * operations.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services
{
    public interface ICompromisedBankCardStorageService : ICompromisedAccountsStorageService
    {
        List<DetectedCompromisedAccountData> GetBankCards();
    }
}
