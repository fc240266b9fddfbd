/*
 * Wraps a single breach of an account as a sealed Breach subtype with no members of its own. Each
 * constructor forwards its arguments unchanged to the matching Breach constructor. The first takes
 * an AccountsBreach and an account name; the second takes a url, date and phone number.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Drawing.Favicon;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    [UiEventStatistics]
    public sealed class AccountBreach : Breach
    {
        public AccountBreach(AccountsBreach breach, string account, List<BreachInfo> breachInfos, Option<FaviconRetrieverService> faviconRetrieverService) : base(
            breach,
            account,
            breachInfos,
            faviconRetrieverService)
        {
        }

        public AccountBreach(string url, DateTime date, string phoneNumber, List<BreachInfo> breachInfos, Option<FaviconRetrieverService> faviconRetrieverService) : base(
            url,
            date,
            phoneNumber,
            breachInfos,
            faviconRetrieverService)
        {
        }
    }
}
