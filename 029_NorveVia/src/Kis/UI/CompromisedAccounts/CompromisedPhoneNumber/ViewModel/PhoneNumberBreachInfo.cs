/*
 * Gives phone-number breaches their own sealed BreachInfo type with the statistics attribute
 * applied. It adds no behaviour: the constructor passes the leak group, leaked data, article
 * action and event helpers straight to the base class.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    [UiEventStatistics]
    public sealed class PhoneNumberBreachInfo : BreachInfo
    {
        /// <summary>
        /// Every argument goes to the BreachInfo constructor unchanged; this type adds no checks of
        /// its own.
        /// </summary>
        public PhoneNumberBreachInfo(
            [NotNull] LeakGroup leakGroup,
            [NotNull] IList<LeakedData> compromisedData,
            [NotNull] Action openBreachKbArticle,
            [NotNull] KisUiEventFactory uiEventFactory,
            [NotNull] IUiEventSender uiEventSender)
            : base(leakGroup, compromisedData, openBreachKbArticle, uiEventFactory, uiEventSender)
        {
        }
    }
}
