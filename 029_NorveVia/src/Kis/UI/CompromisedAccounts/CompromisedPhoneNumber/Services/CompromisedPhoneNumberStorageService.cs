using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services
{
    /// <summary>
    /// The phone-number entries of the shared storage of checked accounts.
    /// </summary>
    public sealed class CompromisedPhoneNumberStorageService : CompromisedAccountsStorageService, ICompromisedPhoneNumberStorageService
    {
        public CompromisedPhoneNumberStorageService(IDetectedCompromisedAccountsStorage2 nativeService) : base(nativeService)
        {
        }

        public List<DetectedCompromisedAccountData> GetAvailablePhoneNumbers() =>
            GetCompromisedAccountsOverview().Where(data => data.LoginType == UserLoginType.PhoneNumber).ToList();
    }
}
