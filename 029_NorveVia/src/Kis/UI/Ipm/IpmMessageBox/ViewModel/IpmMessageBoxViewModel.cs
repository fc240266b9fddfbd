/*
 * Sets up the browser window for a license message-box notification and reports what happens in
 * it. The constructor validates the notification, builds a purchase scenario and a command
 * provider for it, and subscribes to that provider's URL-opened event. It then fills window
 * settings such as size, severity and auto-close from the notification before sending show
 * statistics. Each URL the page opens becomes an IPM action event, built with this view model
 * passed in, plus an HTML-button statistic keyed by the raw content id. Shown and action events
 * carry the content id parsed as a GUID, while the raw string goes to the IPM statistics service.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.UI.Browser.Service;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Browser.Services.Network.CookieManager;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Navigation.Interface;
using NorveVia.UI.Common.Services.AccountManager.UserAccount;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Services.Network.Integration;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Browser.ViewModel;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Ipm.Common.View;
using NorveVia.UI.Platform.Ipm.Common.ViewModel;
using NorveVia.UI.Platform.Services.Commands;
using NorveVia.UI.Platform.Services.Licensing;
using NorveVia.UI.Platform.Services.Network.CookieManager;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Platform.Services.Urls;
using Size = System.Drawing.Size;

namespace NorveVia.Kis.UI.Ipm.IpmMessageBox.ViewModel
{
    [UiEventStatistics]
    public sealed class IpmMessageBoxViewModel : BrowserWindowViewModel, IViewModelWithWarmup, IIpmActionEventModifier, IUiEventModifierForShown, IUiEventModifierForClick
    {
        /// <summary>
        /// Parsed form of the content id, used in UI event data; it stays the default Guid when the
        /// id does not parse.
        /// </summary>
        private readonly Guid _customContentId;
        /// <summary>
        /// Raw content id string, sent unchanged to the IPM statistics service on show and on
        /// button interaction.
        /// </summary>
        private readonly string _contentId;

        private readonly WarmupAwaiter _warmupAwaiter;
        private readonly IIpmStatisticsService _ipmStatisticsService;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        [SuppressMessage("ReSharper.DPA", "DPA0002: Excessive memory allocations in SOH", MessageId = "type: System.Object[]")]
        public IpmMessageBoxViewModel(MessageBoxNotification notification,
                                      ActiveLicenseStateProvider licenseStateProvider,
                                      BrowserControlOptionsFactory browserOptionsFactory,
                                      ProductType productType,
                                      PurchaseScenarioHolder purchaseScenarioHolder,
                                      IKisIpmCommandProvidersFactory ipmCommandProviderFactory,
                                      KisUiEventFactory uiEventFactory,
                                      IUiEventSender uiEventSender,
                                      IIpmStatisticsService ipmStatisticsService)
        {
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            _ipmStatisticsService = Guard.EnsureArgumentIsNotNull(ipmStatisticsService);

            // Settings and ContentUri are checked as well as the notification itself, because the
            // window size, the auto-close values and the page URI are read from them below.
            Guard.ArgumentIsNotNull(notification);
            Guard.ArgumentIsNotNull(notification.Settings);
            Guard.ArgumentIsNotNull(notification.Settings.ContentUri);
            Guard.ArgumentIsNotNull(browserOptionsFactory);
            Guard.ArgumentIsNotNull(purchaseScenarioHolder);
            Guard.ArgumentIsNotNull(ipmCommandProviderFactory);
            // The scenario is built from the content id and the IsDefault flag rather than from a
            // content object.
            PurchaseScenario scenario = purchaseScenarioHolder
                .CreateScenario("MessageBoxLicenseNotification")
                .AddViewTag("LicenseNotificationMessageBox")
                .AddIpmContent<LicenseNotification>(notification.ContentId, notification.IsDefault)
                .InitializeCustomTracking();

            // Stored before the URL-opened subscription below, because that handler reads it.
            _contentId = notification.ContentId;
            // The factory gets the account profile from licenseStateProvider, the scenario and the
            // "MessageBox" label.
            var commandHandler = ipmCommandProviderFactory.CreateCommandProvider(notification, licenseStateProvider.UcpAccountProfileInfo, scenario, "MessageBox");
            // Subscribing before the browser options are created puts the handler in place before
            // the page can open any URL.
            commandHandler.UrlOpenedEvent += SendIpmActionEvent;

            ProductType = productType;
            // Must be set before any shown or action event is built, since both modifiers that
            // attach event data read it.
            _customContentId = GetCustomContentId(notification);
            AutoClose = notification.Settings.WindowDisplaySettings.AutoClose;
            // Plain enum cast: a severity value outside IpmSeverity's named members is kept as a
            // number, not rejected.
            Severity = (IpmSeverity)notification.Severity;
            Tracer.TraceInformation($"IPM ContentUri: {notification.Settings.ContentUri}, content id {notification.ContentId}, severity {Severity}");

            // Created before the callback that captures it.
            _warmupAwaiter = new WarmupAwaiter();
            BrowserOptions = browserOptionsFactory.CreateBrowserControlOptions(commandHandler, new PageLoadCallback(_warmupAwaiter), true);
            UrlProvider = new ContentProvider(notification.Settings.ContentUri);
            AutoCloseTimeInSec = (uint)notification.Settings.WindowDisplaySettings.AutoCloseTimeInSec;
            ClientSize = new Size { Width = (int)notification.Settings.Width, Height = (int)notification.Settings.Height };

            // Show statistics go out at the end of construction, after all window settings are in
            // place, using the raw content id and the KisLicenseMessageBoxNotification type.
            _ipmStatisticsService.SendStatisticsOnShowNotificationAsync(notification.ContentId, LicenseNotificationType.KisLicenseMessageBoxNotification);
        }

        public bool HandleWaitTimeout()
        {
            return false;
        }

        /// <summary>
        /// Read-only values fixed in the constructor, from the notification and the injected
        /// product type.
        /// </summary>
        public ProductType ProductType { get; }
        public IpmSeverity Severity { get; }
        public bool AutoClose { get; }
        public uint AutoCloseTimeInSec { get; }

        public WarmupAwaiter GetAwaiter()
        {
            return _warmupAwaiter;
        }

        /// <summary>
        /// Marks the shown event as IPM and attaches the parsed content id with the fixed content
        /// type "MessageBoxNotification".
        /// </summary>
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
        {
            builder
                .SetGroup(EventGroup.Ipm)
                .SetData(new MessageBoxShownData
                {
                    ContentID = _customContentId,
                    ContentType = "MessageBoxNotification"
                });
        }

        /// <summary>
        /// Clicks only get the IPM group; unlike shown and action events, no content data is
        /// attached.
        /// </summary>
        void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
        {
            builder.SetGroup(EventGroup.Ipm);
        }

        /// <summary>
        /// Shapes an IPM action event as a click carrying the parsed content id, the fixed content
        /// type and the given action string.
        /// </summary>
        public void ModifyIpmActionEvent(string ipmAction, UiEventBuilder builder)
        {
            builder
                .SetGroup(EventGroup.Ipm)
                .SetAction(EventAction.Click)
                .SetData(new MessageBoxActionData
                {
                    ContentID = _customContentId,
                    ContentType = "MessageBoxNotification",
                    Action = ipmAction
                });
        }

        /// <summary>
        /// Guid.TryParse leaves the out value as the default Guid on failure, so an unparsable id
        /// is logged as an error and the default Guid is returned instead of throwing; a
        /// well-formed GUID string comes back as that GUID.
        /// </summary>
        private Guid GetCustomContentId(MessageBoxNotification notification)
        {
            var contentId = notification.ContentId;
            if (Guid.TryParse(contentId, out var customContentId))
            {
                Tracer.TraceInformation($"Parsed contentId guid: {customContentId}");
            }
            else
            {
                Tracer.TraceError($"ContentId is not valid guid {contentId}");
            }

            return customContentId;
        }

        /// <summary>
        /// Runs for each URL the page opens. It passes the opened URL and this view model, which
        /// implements IIpmActionEventModifier, to the factory and sends the resulting event at
        /// once. It then records the button-interaction statistic with the raw content id.
        /// </summary>
        private void SendIpmActionEvent(object sender, UrlOpenedEventArgs eventArgs)
        {
            var ipmActionEvent = _uiEventFactory.CreateIpmActionEvent(
                eventArgs.OpenedUrl, 
                this, 
                null);
            _uiEventSender.Send(ipmActionEvent);

            _ipmStatisticsService.SendStatisticsOnHtmlButtonInteractEvent(_contentId, LicenseNotificationType.KisLicenseMessageBoxNotification);
        }

        /// <summary>
        /// A successful page load completes warmup and a failed one marks it failed; the URI and
        /// connection details are ignored.
        /// </summary>
        private sealed class PageLoadCallback : IPageLoadedCallback
        {
            private readonly WarmupAwaiter _warmupAwaiter;

            public PageLoadCallback(WarmupAwaiter warmupAwaiter)
            {
                _warmupAwaiter = warmupAwaiter;
            }

            public void PageLoadedSuccessfully(Uri uri, bool canGoBack)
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
