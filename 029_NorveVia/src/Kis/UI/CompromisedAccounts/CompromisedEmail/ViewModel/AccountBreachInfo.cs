/*
 * Sealed BreachInfo subtype for a breach of an account. Its constructor passes the leak group, the
 * leaked data, the action that opens the article, and the UI event factory and sender straight to
 * BreachInfo, adding nothing of its own.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    [UiEventStatistics]
    public sealed class AccountBreachInfo : BreachInfo
    {
        public AccountBreachInfo(
            LeakGroup leakGroup,
            IList<LeakedData> compromisedData,
            Action openBreachKbArticle,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender)
            : base(leakGroup, compromisedData, openBreachKbArticle, uiEventFactory, uiEventSender)
        {
        }
    }
}
