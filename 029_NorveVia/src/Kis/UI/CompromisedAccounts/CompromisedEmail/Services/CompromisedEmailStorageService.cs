/*
 * Narrows the compromised-account overview from the base storage service to email logins, and can
 * also keep only those the overview factory reports as regularly checked and visible. Both query
 * methods read the overview again on each call and return a new list.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services
{
    public sealed class CompromisedEmailStorageService :
        CompromisedAccountsStorageService,
        ICompromisedEmailStorageService
    {
        /// <summary>
        /// Supplies the two predicates that GetRegularVisibleEmails uses to filter accounts.
        /// </summary>
        private readonly AccountOverviewFactory _accountOverviewFactory;

        public CompromisedEmailStorageService(
            IDetectedCompromisedAccountsStorage2 nativeService,
            AccountOverviewFactory accountOverviewFactory)
            : base(nativeService)
        {
            _accountOverviewFactory = Guard.EnsureArgumentIsNotNull(accountOverviewFactory);
        }

	    /// <summary>
	    /// Gets the data for all accounts that could be checked for breaches.
	    /// Does not include social network accounts.
	    /// </summary>
	    public List<DetectedCompromisedAccountData> GetAvailableEmails() =>
		    GetCompromisedAccountsOverview()
			    .Where(data => data.LoginType == UserLoginType.Email)
			    .ToList();

	    /// <summary>
	    /// Filters run in order: email login type first, then the factory's regular-check test,
	    /// then its visibility test. An account must pass all three to be returned.
	    /// </summary>
	    public List<DetectedCompromisedAccountData> GetRegularVisibleEmails() =>
		    GetCompromisedAccountsOverview()
			    .Where(data => data.LoginType == UserLoginType.Email)
			    .Where(_accountOverviewFactory.IsRegularCheckAccountData)
			    .Where(_accountOverviewFactory.IsAccountDataVisible)
			    .ToList();
    }
}
