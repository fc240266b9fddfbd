/*
 * Builds AccountBreach view models, each holding a list of AccountBreachInfo entries, by
 * overriding the two creation hooks of BreachFactory. The public constructor requires a favicon
 * service and wraps it in Option.Some. It then delegates to a protected constructor that takes the
 * Option directly, so a derived factory can supply an empty one. The event factory and sender
 * stored here are shared by every info this instance creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Drawing.Favicon;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using Gdi = System.Drawing;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    public class AccountBreachFactory : BreachFactory
    {
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly Option<FaviconRetrieverService> _faviconService;

        public AccountBreachFactory(ProductUrlProvider productUrlProvider, FaviconRetrieverService faviconService, KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender)
            : this(productUrlProvider, Option.Some(faviconService), uiEventFactory, uiEventSender)
        {
        }

        /// <summary>
        /// The base constructor takes urlProvider before the guards below run, so urlProvider
        /// itself is not checked here.
        /// </summary>
        protected AccountBreachFactory(ProductUrlProvider urlProvider, Option<FaviconRetrieverService> faviconService, KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender)
            : base(urlProvider)
        {
            // All three guards run before any field is set, so a null argument stops construction
            // with none of them stored.
            Guard.ArgumentIsNotNull(uiEventFactory, null, nameof(uiEventFactory));
            Guard.ArgumentIsNotNull(uiEventSender, null, nameof(uiEventSender));
            Guard.ArgumentIsNotNull(faviconService, null, nameof(faviconService));

            _uiEventFactory = uiEventFactory;
            _uiEventSender = uiEventSender;
            _faviconService = faviconService;
        }

        protected override Breach Create(AccountsBreach breach, AccountOverview overview)
        {
            // The login from the overview becomes the breach's account, and ToList makes a new
            // List from CreateInfos on each call.
            return new AccountBreach(breach, overview.Login, CreateInfos(breach).ToList(), _faviconService);
        }

        protected override BreachInfo CreateBreachInfo(LeakGroup tag, IList<LeakedData> compromisedData, Action openBreachKbArticle)
        {
            // Every info receives the same event factory and sender held by this factory, along
            // with the leak group, data and article action it was given.
            return new AccountBreachInfo(tag, compromisedData, openBreachKbArticle, _uiEventFactory, _uiEventSender);
        }

        /// <summary>
        /// The tracer is looked up on each read, under the name "CompromisedAccounts" that nameof
        /// yields.
        /// </summary>
        protected override ComponentTracer Trace => ComponentTracer.Get(nameof(CompromisedAccounts));
    }
}
