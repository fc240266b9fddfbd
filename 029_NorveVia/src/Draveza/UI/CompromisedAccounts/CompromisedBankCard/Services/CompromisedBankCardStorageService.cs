/*
 * Narrows the base class's compromised-account overview to bank-card entries only. The native
 * storage given to the constructor goes straight to the base class.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.CompromisedAccounts.Service;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services
{
    public sealed class CompromisedBankCardStorageService : CompromisedAccountsStorageService, ICompromisedBankCardStorageService
    {
        public CompromisedBankCardStorageService(IDetectedCompromisedAccountsStorage2 nativeService) : base(nativeService)
        {
        }

        public List<DetectedCompromisedAccountData> GetBankCards()
        {
            // Filtering keeps the base sequence's order and yields an empty list, not null, when
            // no entry has the BankCard login type.
            return GetCompromisedAccountsOverview().Where(data => data.LoginType == UserLoginType.BankCard).ToList();
        }
    }
}
