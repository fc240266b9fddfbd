/*
 * View model for the product information screen that adds the connection state and address of two
 * KSVLA links, SVM and VIIS, to the base screen. KSVLA availability is read once in the
 * constructor, and only then is the lazily supplied service resolved, so each use of the service
 * sits behind IsKsvlaEnabled. Activate subscribes to the service's status event and applies the
 * current statuses at once; Deactivate unsubscribes. ApplyStatus copies a status into four
 * properties on the UI thread, each raising change notification through SetProperty.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Encryption;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Support;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla;

namespace NorveVia.Kes.UI.ViewModels
{
    public sealed class KesProductInformationViewModel : ProductInformationViewModel
    {
        private bool _isSvmConnected;
        private bool _isViisConnected;
        private string _svmAddress;
        private string _viisAddress;
        /// <summary>
        /// Stays null when KSVLA is unavailable, so it is read only behind an IsKsvlaEnabled check.
        /// </summary>
        private readonly IKsvlaService _ksvlaService;

        /// <inheritdoc/>
        public KesProductInformationViewModel(IProductInformation productInformation,
                                              ProductEnvironment productEnvironment,
                                              ShellNavigationController navigator,
                                              ProductStatesProvider productStatesProvider,
                                              IRebrandingParameters rebrandingParameters,
                                              ChallengeResponseServiceProxy challengeResponseService,
                                              IKsvlaAvailabilityService ksvlaAvailabilityService,
                                              Lazy<IKsvlaService> ksvlaService)
            : base(productInformation, productEnvironment, navigator, productStatesProvider, rebrandingParameters, challengeResponseService)
        {
            Guard.ArgumentIsNotNull(ksvlaAvailabilityService);
            // Fixed for the object's life, because IsKsvlaEnabled has no setter; a later change in
            // availability is not seen by this instance.
            IsKsvlaEnabled = ksvlaAvailabilityService.IsKsvlaAvailable;
            if (IsKsvlaEnabled)
                _ksvlaService = ksvlaService.Value;
        }

        /// <inheritdoc/>
        public override void Activate()
        {
            base.Activate();
            if (IsKsvlaEnabled)
            {
                // Subscribing before the initial read means an update raised between the two still
                // arrives. The direct call then fills the screen at once with the current
                // statuses.
                _ksvlaService.OnStatusUpdated += ApplyStatus;
                ApplyStatus(_ksvlaService.GetServiceStatuses());
            }
        }

        /// <inheritdoc/>
        public override void Deactivate()
        {
            base.Deactivate();
            if (IsKsvlaEnabled)
            {
                // Removing the same handler stops a deactivated view model from receiving updates;
                // a later Activate subscribes again.
                _ksvlaService.OnStatusUpdated -= ApplyStatus;
            }
        }

        public bool IsKsvlaEnabled { get; }

        public bool IsSvmConnected
        {
            get => _isSvmConnected;
            private set => this.SetProperty(ref _isSvmConnected, value);
        }

        public bool IsViisConnected
        {
            get => _isViisConnected;
            private set => this.SetProperty(ref _isViisConnected, value);
        }

        public string SvmAddress
        {
            get => _svmAddress;
            private set => this.SetProperty(ref _svmAddress, value);
        }

        public string ViisAddress
        {
            get => _viisAddress;
            private set => this.SetProperty(ref _viisAddress, value);
        }

        private void ApplyStatus(KsvlaServicesStatus status)
        {
            // The property changes are posted to the UI thread through InUiAsync, so bound
            // properties are set there whichever thread delivered the status.
            InUiAsync(() =>
            {
                // An address with no value becomes null, so SvmAddress is empty rather than
                // holding a default value.
                SvmAddress = status.SvmConnectionInfo.Address.HasValue ? status.SvmConnectionInfo.Address.Value : null;
                ViisAddress = status.ViisAddress;
                // Only Connected counts as connected; every other status shows as
                // disconnected.
                IsSvmConnected = status.SvmStatus == SvmConnectionStatus.Connected;
                // VIIS connectivity is decided by the status's own IsConnected extension rather
                // than a single enum comparison.
                IsViisConnected = status.ViisStatus.IsConnected();

                // Logged after all four properties are set, so the trace shows the values just
                // applied.
                Tracer.TraceInformation($"Updated ksvla status in product information. {nameof(IsSvmConnected)} = {IsSvmConnected}, {nameof(SvmAddress)} = {SvmAddress}, {nameof(IsViisConnected)} = {IsViisConnected}, {nameof(ViisAddress)} = {ViisAddress}");
            });
        }
    }
}
