/*
 * Sets up the browser window that shows an end-of-license page and tracks its lifetime in
 * statistics. The constructor turns the notification into a purchase scenario and asks the factory
 * for a command provider bound to that scenario. It then hands that provider to the browser
 * options, together with a page-load callback that settles the warmup awaiter. The statistics sink
 * is started in the constructor and finished in Closing, so window-shown and window-closed events
 * fall between those two calls. The window-shown UI event also carries the notification's content
 * id through the event modifier.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.EndOfLicense;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Navigation.Interface;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Services.Network.Integration;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Browser.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Ipm.Common.ViewModel;
using NorveVia.UI.Platform.Services.Network.CookieManager;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.Kis.UI.Common.Services.Purchase;
using Guid = System.Guid;

namespace NorveVia.Kis.UI.Ipm.IpmEndOfLicense.ViewModel
{
    [UiEventStatistics]
    public sealed class IpmEndOfLicensePageViewModel : BrowserWindowViewModel, IViewModelWithWarmup, IUiEventModifierForShown
    {
        [NotNull] private readonly EndOfLicenseNotification _notification;

        private readonly WarmupAwaiter _warmupAwaiter;
        /// <summary>
        /// May be null; both places that use it guard with the null-conditional operator.
        /// </summary>
        private readonly IContent _ipmContent;

        private readonly EoLStatisticsSink _statistics;

        public IpmEndOfLicensePageViewModel(
            EndOfLicenseNotification notification,
            IContent ipmContent,
            IKisIpmCommandProvidersFactory commandProvidersFactory,
            BrowserControlOptionsFactory browserOptionsFactory,
            PurchaseScenarioHolder purchaseScenarioHolder,
            EoLStatisticsSink statistics)
        {
            // Only ipmContent is allowed to be null; every other argument is checked before
            // anything is built.
            Guard.ArgumentIsNotNull(notification);
            Guard.ArgumentIsNotNull(browserOptionsFactory);
            Guard.ArgumentIsNotNull(statistics);
            Guard.ArgumentIsNotNull(purchaseScenarioHolder);
            Guard.ArgumentIsNotNull(commandProvidersFactory);

            _statistics = statistics;
            _ipmContent = ipmContent;
            _notification = notification;
            UrlProvider = new ContentProvider(notification.PageContent.ContentUri);

            // When no IContent is supplied, the content is reported as default, because the
            // null-conditional result falls back to true.
            PurchaseScenario scenario = purchaseScenarioHolder
                .CreateScenario("EndOfLicense")
                .AddViewTag("EndOfLicenseWindow")
                .AddIpmContent(notification.PageContent, ipmContent?.IsDefault() ?? true)
                .InitializeCustomTracking();

            // The command provider is tied to this scenario and reaches the browser only through
            // the options below; the view model keeps no reference to it.
            var commandProvider = commandProvidersFactory.CreateEndOfLicenseCommandProvider(notification, scenario);

            // The awaiter must exist before the callback is built, because the callback captures
            // it and marks warmup complete or failed when the page load ends.
            _warmupAwaiter = new WarmupAwaiter();
            BrowserOptions = browserOptionsFactory.CreateBrowserControlOptions(commandProvider, new PageLoadCallback(_warmupAwaiter), true);
            // Start comes before SendWindowShownStatistics, and Finish in Closing comes after
            // WindowClosed, so all window events fall between Start and Finish.
            _statistics.Start();

            SendWindowShownStatistics();
        }

        /// <summary>
        /// Returns the same instance that the page-load callback signals.
        /// </summary>
        public WarmupAwaiter GetAwaiter()
        {
            return _warmupAwaiter;
        }

        /// <summary>
        /// Returns false unconditionally when the warmup wait times out.
        /// </summary>
        public bool HandleWaitTimeout()
        {
            return false;
        }

        /// <summary>
        /// Records the close before finishing statistics, then releases the IPM content; Dispose is
        /// skipped when no content was given.
        /// </summary>
        protected override void Closing()
        {
            _statistics.WindowClosed();
            _statistics.Finish();
            Tracer.TraceInformation("dispose ipm content");
            _ipmContent?.Dispose();
        }

        /// <summary>
        /// Any page type other than Custom counts as a regular window shown, and Custom gets its
        /// own event, so exactly one of the two is sent per window.
        /// </summary>
        private void SendWindowShownStatistics()
        {
            if (!_notification.PageType.Equals(EndOfLicensePageType.Custom))
            {
                _statistics.WindowShown();
                return;
            }

            _statistics.CustomWindowShown();
        }

        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
        {
            // Guid.Parse throws FormatException if ContentId is not a GUID string, so this event
            // relies on the content id being well-formed.
            builder
                .SetData(new ProductWindowShownData { ContentID = Guid.Parse(_notification.PageContent.ContentId) })
                .SetGroup(EventGroup.Ipm);
        }

        /// <summary>
        /// Turns browser page-load results into the warmup awaiter's completed or failed state; the
        /// URI, the back flag and the connection details are ignored.
        /// </summary>
        private sealed class PageLoadCallback : IPageLoadedCallback
        {
            private readonly WarmupAwaiter _warmupAwaiter;

            public PageLoadCallback(WarmupAwaiter warmupAwaiter)
            {
                _warmupAwaiter = warmupAwaiter;
            }

            public void PageLoadedSuccessfully(System.Uri uri, bool canGoBack)
            {
                _warmupAwaiter.SetWarmupComplite();
            }

            public void PageLoadFailed(WebConnection webConnection)
            {
                _warmupAwaiter.SetWarmupFailed();
            }
        }
    }
}
