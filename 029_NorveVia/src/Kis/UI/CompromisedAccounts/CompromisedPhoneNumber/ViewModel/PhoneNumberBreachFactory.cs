/*
 * Builds phone-number breach view models by overriding the creation hooks of BreachFactory. The
 * public constructor wraps the favicon service in an Option and chains to a private constructor,
 * which checks and stores the event factory, event sender and favicon service. Create pairs a
 * breach with the account's login and a list of infos, and CreateBreachInfo hands the shared event
 * factory and sender to every PhoneNumberBreachInfo it makes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Drawing.Favicon;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public sealed class PhoneNumberBreachFactory : BreachFactory
    {
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly Option<FaviconRetrieverService> _faviconService;

        /// <summary>
        /// The required favicon service is wrapped with Option.Some, so the stored Option always
        /// holds a value when built through this constructor.
        /// </summary>
        public PhoneNumberBreachFactory(
            [NotNull] ProductUrlProvider productUrlProvider,
            [NotNull] FaviconRetrieverService faviconService,
            [NotNull] KisUiEventFactory uiEventFactory,
            [NotNull] IUiEventSender uiEventSender)
            : this(productUrlProvider, Option.Some(faviconService), uiEventFactory, uiEventSender)
        {
        }

        private PhoneNumberBreachFactory(
            [NotNull] ProductUrlProvider urlProvider,
            [NotNull] Option<FaviconRetrieverService> faviconService,
            [NotNull] KisUiEventFactory uiEventFactory,
            [NotNull] IUiEventSender uiEventSender)
            : base(urlProvider)
        {
            Guard.ArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
            Guard.ArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
            // This checks the Option wrapper itself, not the service inside it.
            Guard.ArgumentIsNotNull(faviconService, nameof(faviconService));

            _uiEventFactory = uiEventFactory;
            _uiEventSender = uiEventSender;
            _faviconService = faviconService;
        }

        /// <summary>
        /// The account shown is taken from overview.Login, and the infos from the base CreateInfos
        /// are copied into a list once, when the breach is built.
        /// </summary>
        protected override Breach Create(AccountsBreach breach, AccountOverview overview)
        {
            return new PhoneNumberBreach(
                breach: breach,
                account: overview.Login,
                breachInfos: CreateInfos(breach).ToList(),
                faviconRetrieverService: _faviconService);
        }

        /// <summary>
        /// Every info built here reuses the event factory and sender stored by the constructor.
        /// </summary>
        protected override BreachInfo CreateBreachInfo(
            LeakGroup leakGroup,
            IList<LeakedData> compromisedData,
            Action openBreachKbArticle)
        {
            return new PhoneNumberBreachInfo(
                leakGroup: leakGroup,
                compromisedData: compromisedData,
                openBreachKbArticle: openBreachKbArticle,
                uiEventFactory: _uiEventFactory,
                uiEventSender: _uiEventSender);
        }

        /// <summary>
        /// A fresh tracer is requested under the "CompromisedPhoneNumber" name on each read of this
        /// property.
        /// </summary>
        protected override ComponentTracer Trace => ComponentTracer.Get("CompromisedPhoneNumber");
    }
}
