/*
 * Adds one phone number list query, GetAvailablePhoneNumbers, to the inherited regular-check and
 * breach-marking storage operations.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services
{
    public interface ICompromisedPhoneNumberStorageService : ICompromisedAccountsStorageService
    {
        List<DetectedCompromisedAccountData> GetAvailablePhoneNumbers();
    }
}
