/*
 * Stands in for the email storage service with fixed answers. It reports the regular-check limit
 * as exceeded, accepts set and unset requests without doing anything, and returns empty email
 * lists. Marking breaches as ignored or read still passes straight to the base storage service.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services
{
    public sealed class CompromisedEmailStorageServiceStub : CompromisedAccountsStorageService, ICompromisedEmailStorageService
    {
        public CompromisedEmailStorageServiceStub(IDetectedCompromisedAccountsStorage2 nativeService) : base(nativeService)
        {
        }

        /// <summary>
        /// Fixed at true, however many accounts are set for regular checks.
        /// </summary>
        public override bool IsRegularCheckLimitExceeded => true;

        public override bool MarkAccountBreachDataIgnored(
            string loginProperty, UserLoginType userLoginType, IList<AccountsBreach> displayedBreaches) =>
	        base.MarkAccountBreachDataIgnored(loginProperty, userLoginType, displayedBreaches);

        public override bool MarkAccountBreachDataRead(
            string loginProperty, UserLoginType userLoginType, IList<AccountsBreach> displayedBreaches) =>
	        base.MarkAccountBreachDataRead(loginProperty, userLoginType, displayedBreaches);

        /// <summary>
        /// Registers nothing and always reports the limit as not exceeded through the out
        /// parameter.
        /// </summary>
        public override void SetRegularCheck(string loginProperty, UserLoginType userLoginType, out bool isLimitExceeded) =>
	        isLimitExceeded = false;

        public override void UnsetRegularCheck(string loginProperty, UserLoginType userLoginType)
        {
        }

        /// <summary>
        /// Implemented explicitly, so these empty lists are reached only through an
        /// ICompromisedEmailStorageService reference. Each call returns a fresh empty list.
        /// </summary>
        List<DetectedCompromisedAccountData> ICompromisedEmailStorageService.GetAvailableEmails() => new();

        List<DetectedCompromisedAccountData> ICompromisedEmailStorageService.GetRegularVisibleEmails() => new();
    }
}
