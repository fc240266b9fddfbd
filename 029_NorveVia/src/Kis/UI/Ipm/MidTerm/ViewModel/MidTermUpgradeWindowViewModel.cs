using System;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Ipm.Common.View;
using NorveVia.UI.Platform.Ipm.Common.ViewModel;
using Size = System.Drawing.Size;

namespace NorveVia.Kis.UI.Ipm.MidTerm.ViewModel
{
    /// <summary>
    /// View model of the mid-term upgrade message box: hosts the page of the offer's message-box
    /// settings. It owns the IPM content holder it is given and releases it when the content is
    /// replaced or the window closes.
    /// </summary>
    public sealed class MidTermUpgradeWindowViewModel : BrowserWindowViewModel
    {
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly IpmBaseCommandProvider _commandProvider;
        private IContent _contentHolder;

        public MidTermUpgradeWindowViewModel(
            MidTermUpgrade notification,
            IContent contentHolder,
            BrowserControlOptionsFactory browserOptionsFactory,
            PurchaseScenarioHolder purchaseScenarioHolder,
            IKisIpmCommandProvidersFactory ipmCommandProvidersFactory)
        {
            Guard.ArgumentIsNotNull(browserOptionsFactory);
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
            Guard.ArgumentIsNotNull(ipmCommandProvidersFactory);
            _commandProvider = ipmCommandProvidersFactory.CreatePromoCommandProvider(IpmBaseCommandProvider.MidTermMessageBoxItemName);
            // One set of browser options for the window's life: an updated offer keeps the page's
            // command provider and changes what it reports.
            BrowserOptions = browserOptionsFactory.CreateBrowserControlOptions(_commandProvider);
            UpdateContent(notification, contentHolder);
        }

        /// <summary>
        /// Shows the given offer in place of the current one.
        /// </summary>
        public void UpdateContent(MidTermUpgrade notification, IContent contentHolder)
        {
            Guard.ArgumentIsNotNull(notification);
            Guard.Assert(notification.TryGetMessageBoxSettingsCopy(out var anyStruct), "MessageBox must be presented", "notification.TryGetMessageBoxSettingsCopy(out var anyStruct)");
            var settings = Guard.EnsureIsInstanceOfType<MessageBoxSettings>(anyStruct, null, "anyStruct");

            if (!ReferenceEquals(_contentHolder, contentHolder))
            {
                ReleaseContentHolder();
                _contentHolder = contentHolder;
            }

            _commandProvider.ContentId = notification.ContentId;
            _commandProvider.PurchaseScenario = _purchaseScenarioHolder
                .CreateScenario(nameof(MidTermUpgrade))
                .AddViewTag(PurchaseScenarioViewsTags.MidTermUpgradeWindow)
                .AddIpmContent(notification, contentHolder?.IsDefault() ?? false)
                .InitializeCustomTracking();

            Tracer.TraceInformation($"IPM MidTerm ContentUri: {settings.ContentUri}, content id {notification.ContentId}");
            UrlProvider = new ContentProvider(settings.ContentUri);
            ClientSize = new Size { Width = settings.Width, Height = settings.Height };
        }

        protected override void Closing()
        {
            ReleaseContentHolder();
        }

        private void ReleaseContentHolder()
        {
            var contentHolder = _contentHolder;
            _contentHolder = null;
            try
            {
                contentHolder?.Dispose();
            }
            catch (Exception ex)
            {
                NorveVia.UI.Core.ExceptionPolicy.ProcessExceptionInService(ex);
            }
        }
    }
}
