/*
 * Classifies detected compromised accounts by check group: a constant names the dark-web-leaks
 * group, and a predicate picks out accounts from the two regular groups.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public static class CompromisedOverviewFilters
    {
        public const UserAccountCheckGroup RemovedCheckGroup = UserAccountCheckGroup.UultUserAccountCheckGroupDarkWebLeaks;

        /// <summary>
        /// Tests the account's check group against exactly two groups.
        /// </summary>
        public static bool RegularCheckAccountData(DetectedCompromisedAccountData detectedAccount)
        {
            return detectedAccount.CheckGroup.In(
                UserAccountCheckGroup.UultUserAccountCheckGroupLeakDb, UserAccountCheckGroup.UultUserAccountCheckGroupWeakAccounts);
        }
    }
}
