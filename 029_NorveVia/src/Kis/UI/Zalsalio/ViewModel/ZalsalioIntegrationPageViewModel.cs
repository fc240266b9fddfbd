/*
 * A page view model for the integration screen. It builds a QR code from the product download link
 * once, at construction. It exposes a command that opens the passkey setup page. While active, it
 * mirrors the integration service's status and download progress. Activate subscribes to
 * IntegrationChanged and ProgressChanged and replays the current state, and Deactivate removes
 * both handlers, so each Activate needs a matching Deactivate.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.Kis.UI.Ucp.Models;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.Zalsalio.ViewModel {
    [UiEventStatistics(Send = NorveVia.UI.Core.Statistic.Send.Screen)]
    public sealed class ZalsalioIntegrationPageViewModel : ZalsalioIntegrationBaseViewModel, IActivationAware {
        public ZalsalioIntegrationPageViewModel(
            ProductUrlProvider               productUrlProvider,
            ZalsalioIntegrationService            zalsalioService,
            ProductType                      productType,
            ViewNavigator                    viewNavigator,
            IOpenUrlService                  openUrlService,
            Lazy<OptionalService<IDetectPasskeyPromo>> passkeyPromo,
            IQrCodeFactory                   qrCodeFactory
        ) : base(zalsalioService, productType, productUrlProvider, openUrlService, passkeyPromo, "ZalsalioInstallation")
        {
            // The other constructor arguments go to the base constructor, and these two are used
            // only here.
            Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(qrCodeFactory, null, nameof(qrCodeFactory));

            // The lambda captures viewNavigator, so the navigator is not stored as a field.
            ShowPassKeySetupPageCommand = new DelegateCommand(() =>
                    viewNavigator.ShowPassKeySetupPage(EmptyPurchaseScenario.Instance));

            // The page reads QrCode and QrCodeState through this one instance.
            _qrCodeInfo = qrCodeFactory.Create(productUrlProvider.PmDownloadLink());
        }

        public ICommand ShowPassKeySetupPageCommand { get; }
        public QrCodeMatrix QrCode { get => _qrCodeInfo.QrCodeData; }
        public QrCodeState QrCodeState { get => _qrCodeInfo.State; }

        #region Private

        public void Activate()
        {
            _zalsalioIntegrationService.IntegrationChanged += OnIntegrationChanged;
            _zalsalioIntegrationService.ProgressChanged    += OnProgressChanged;

            // Seeds the view from the service's current status right after subscribing, so a page
            // opened mid-operation shows the right state before any event arrives.
            OnIntegrationStatusChanged(_zalsalioIntegrationService.Status, _zalsalioIntegrationService.Error);

            // Restores progress only while downloading. For example, speedMilliseconds of 5000
            // gives a TimeLeft of 5 seconds.
            if (ZalsalioStatus == ZalsalioStatus.Downloading && _zalsalioIntegrationService.TryGetDownloadProgress(out var tuple)) {
                LoadedBytes = tuple.receivedBytes;
                TotalBytes  = tuple.totalBytes;
                TimeLeft    = TimeSpan.FromMilliseconds(tuple.speedMilliseconds);
            }
        }

        public void Deactivate()
        {
            // Unsubscribing drops the service's references to this view model, and it stops
            // updates while the page is inactive.
            _zalsalioIntegrationService.IntegrationChanged -= OnIntegrationChanged;
            _zalsalioIntegrationService.ProgressChanged    -= OnProgressChanged;
        }

        readonly QrCodeInfo _qrCodeInfo;
        #endregion
    }
}
