/*
 * Drives the VPN integration panel by turning each installation state reported by the installation
 * service into a child view model, exposed through CurrentStateViewModel for the view to show.
 * Activate subscribes to state-change events and then reads the current state once, so the panel
 * is filled even if no event arrives. Deactivate unsubscribes and deactivates the current child.
 * Each state, whether read on activation or pushed by the event, goes through OnStateChanged: the
 * old child is deactivated, a new one is created, and the result is activated. The primary button
 * is forwarded to whichever child is current, and the QR code and learn-more command are built
 * once in the constructor from product URLs.
 */
using System.Diagnostics;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.Kis.UI.Ucp.Models;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Vpn.VpnIntegration.Resources;
using IGarratraUiNavigator = NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeUiNavigator;
using IGarratraInstallationService = NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationService;
using GarratraInstallationState = NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeInstallationState;
using GarratraDownloadEventsSubscription = NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeDownloadEventsSubscription;
using GarratraInstallationStateEventsSubscription = NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeInstallationStateEventsSubscription;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Core.Wpf;

namespace NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel
{
    public sealed class VpnIntegrationViewModel : BaseViewModel, IActivationAware, IVpnIntegrationViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("VpnIntegration");

        private readonly IGarratraUiNavigator _garratraUiControl;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly IGarratraInstallationService _garratraInstallationService;
        /// <summary>
        /// Handed on only to VpnDownloadingViewModel; this class never subscribes to it itself.
        /// </summary>
        private readonly GarratraDownloadEventsSubscription _downloadEvents;
        /// <summary>
        /// Subscribed in Activate and unsubscribed in Deactivate, so state events reach
        /// OnStateChanged only while the page is active.
        /// </summary>
        private readonly GarratraInstallationStateEventsSubscription _installationStateEvents;
        /// <summary>
        /// Created once in the constructor from the VPN download link; QrCode and QrCodeState read
        /// through to it.
        /// </summary>
        private readonly QrCodeInfo _qrCodeInfo;

        /// <summary>
        /// Child for the current installation state; null until the first state is applied, which
        /// the type tests in the activation helpers and PrimaryButtonAction tolerate.
        /// </summary>
        private BaseViewModel _currentPageViewModel;

        public VpnIntegrationViewModel(
            IGarratraUiNavigator garratraUiControl,
            ProductUrlProvider productUrlProvider,
            IGarratraInstallationService garratraInstallationService,
            GarratraInstallationStateEventsSubscription installationStateEvents,
            GarratraDownloadEventsSubscription downloadEvents,
            IQrCodeFactory qrCodeFactory)
        {
            Guard.ArgumentIsNotNull(garratraUiControl, nameof(garratraUiControl));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(garratraInstallationService, nameof(garratraInstallationService));
            Guard.ArgumentIsNotNull(installationStateEvents, nameof(installationStateEvents));
            Guard.ArgumentIsNotNull(downloadEvents, nameof(downloadEvents));
            Guard.ArgumentIsNotNull(qrCodeFactory, nameof(qrCodeFactory));

            _garratraUiControl = garratraUiControl;
            _productUrlProvider = productUrlProvider;
            _garratraInstallationService = garratraInstallationService;
            _installationStateEvents = installationStateEvents;
            _downloadEvents = downloadEvents;

            // The QR code encodes the download link, so it is made once per instance rather than
            // per state.
            _qrCodeInfo = qrCodeFactory.Create(productUrlProvider.KVpnDownloadLink());
            // The URL is read inside the lambda, so it is looked up each time the command runs,
            // not at construction.
            LearnMoreCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.VpnIntegrationLink())); 
        }

        public BaseViewModel CurrentStateViewModel
        {
            get => _currentPageViewModel;
            // Only OnStateChanged assigns this; a change notification is raised on every
            // assignment, even when the same instance is set again.
            private set
            {
                _currentPageViewModel = value;
                RaisePropertyChanged(nameof(CurrentStateViewModel));
            }
        }

        public QrCodeMatrix QrCode => _qrCodeInfo.QrCodeData;

        public QrCodeState QrCodeState => _qrCodeInfo.State;

        public DelegateCommand LearnMoreCommand { get; private set; }

        public void Activate()
        {
            // On reactivation the previous child is activated again before the state is reread;
            // OnStateChanged later deactivates and replaces it.
            ActivateCurentViewModel();
            // Subscribing before reading the state means a change arriving in between still
            // reaches OnStateChanged instead of being lost.
            SubscribeEvents();
            OnStateChanged(_garratraInstallationService.GetInstallationState());
            Trace.TraceInformation("VPN integration activated");
        }

        public void Deactivate()
        {
            // Unsubscribing first keeps new events from reaching OnStateChanged while the current
            // child is being deactivated.
            UnSubscribeEvents();
            DeactivateCurentViewModel();
            Trace.TraceInformation("VPN integration deactivated");
        }

        /// <summary>
        /// Forwards only if the current child implements IVpnIntegrationViewModel; otherwise, or
        /// with no child yet, the call does nothing.
        /// </summary>
        public void PrimaryButtonAction()
        {
            (CurrentStateViewModel as IVpnIntegrationViewModel)?.PrimaryButtonAction();
        }

        private void SubscribeEvents()
        {
            _installationStateEvents.InstallationStateChangedEvent += OnStateChanged;
        }

        private void UnSubscribeEvents()
        {
            _installationStateEvents.InstallationStateChangedEvent -= OnStateChanged;
        }

        private void ActivateCurentViewModel()
        {
            // A null child or one without IActivationAware is skipped.
            if (CurrentStateViewModel is IActivationAware activationAware)
            {
                activationAware.Activate();
            }
        }

        private void DeactivateCurentViewModel()
        {
            if (CurrentStateViewModel is IActivationAware activationAware)
            {
                activationAware.Deactivate();
            }
        }

        /// <summary>
        /// Serves both the state read in Activate and pushed events; the work is passed to
        /// InUiAsync, and CurrentStateViewModel is replaced only inside that callback.
        /// </summary>
        private void OnStateChanged(GarratraInstallationState garratraInstallationState) => InUiAsync(() =>
        {
            DeactivateCurentViewModel();
            Trace.TraceInformation($"VPN integration gets state {garratraInstallationState} (Old={CurrentStateViewModel})");

            switch (garratraInstallationState)
            {
                case GarratraInstallationState.Installed:
                    // The test sees the old child, since the assignment happens afterwards:
                    // Downloading followed directly by Installed gives VpnJustInstalledViewModel,
                    // while activating on an already installed product gives
                    // VpnInstalledViewModel.
                    CurrentStateViewModel = CurrentStateViewModel is VpnDownloadingViewModel
                        ? new VpnJustInstalledViewModel(_garratraUiControl)
                        : new VpnInstalledViewModel(_garratraUiControl);
                    break;

                case GarratraInstallationState.DownloadCompleted:
                    CurrentStateViewModel = new VpnReadyToInstallViewModel(_garratraInstallationService);
                    break;

                case GarratraInstallationState.InstallerError:
                    CurrentStateViewModel = new VpnInstallerErrorViewModel(_productUrlProvider);
                    break;

                case GarratraInstallationState.DownloadError:
                    CurrentStateViewModel = new VpnDownloadErrorViewModel(_productUrlProvider,
                        _garratraInstallationService);
                    break;

                case GarratraInstallationState.NotInstalled:
                    CurrentStateViewModel = new VpnNotInstalledViewModel(_garratraInstallationService);
                    break;

                case GarratraInstallationState.DownloadCanceled:
                    CurrentStateViewModel = new VpnCancelingDownloadViewModel();
                    break;

                case GarratraInstallationState.Downloading:
                    CurrentStateViewModel = new VpnDownloadingViewModel(_garratraInstallationService, _downloadEvents);
                    break;

                case GarratraInstallationState.Installing:
                    CurrentStateViewModel = new VpnInstallingViewModel();
                    break;

                // An unknown state only logs; the old child stays current and is activated again
                // below after having been deactivated above.
                default:
                    Trace.TraceError($"VPN integration gets unknown state {garratraInstallationState}");
                    break;
            }

            // Activates whichever child is now current, whether newly created or kept.
            ActivateCurentViewModel();
        });
    }
}
