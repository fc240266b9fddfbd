/*
 * Shared storage contract for checked accounts, each identified by a login string plus a
 * UserLoginType. It switches regular checking on or off, reports through an out flag and a
 * property whether the regular-check limit is exceeded, and marks the displayed breaches as read
 * or ignored, returning a bool for each.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.Service
{
    public interface ICompromisedAccountsStorageService
    {
        bool IsRegularCheckLimitExceeded { get; }

        void SetRegularCheck(string loginProperty, UserLoginType userLoginType, out bool isLimitExceeded);

        void UnsetRegularCheck(string loginProperty, UserLoginType userLoginType);

        bool MarkAccountBreachDataRead(string loginProperty, UserLoginType userLoginType, IList<AccountsBreach> displayedBreaches);

        bool MarkAccountBreachDataIgnored(string loginProperty, UserLoginType userLoginType, IList<AccountsBreach> displayedBreaches);
    }
}
