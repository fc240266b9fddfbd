/*
 * Presents the VPN product inside the standalone products list and tracks whether it is installed.
 * Activate subscribes to installation-state events and applies the current state from the
 * installation service at once. Events later pass through InUiAsync before IsInstalled is updated.
 * OpenCommand navigates to the VPN view with the empty purchase scenario.
 */
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Behaviors;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts
{
    public sealed class VpnStandaloneProductViewModel : BaseStandaloneProductViewModel, IOpenStandaloneProductBehavior
    {
        private readonly ComponentTracer _trace;
        private readonly IKsdeInstallationService _ksdeInstallationService;
        private readonly KsdeInstallationStateEventsSubscription _ksdeInstallationStateEventsSubscription;

        public VpnStandaloneProductViewModel([NotNull] System.Type parentViewType,
                                             [NotNull] IKsdeInstallationService ksdeInstallationService,
                                             [NotNull] KsdeInstallationStateEventsSubscription ksdeInstallationStateEventsSubscription,
                                             [NotNull] ViewNavigator viewNavigator)
            : base(parentViewType)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            _trace = ComponentTracer.Get("Licensing", this);
            _ksdeInstallationService = Guard.EnsureArgumentIsNotNull(ksdeInstallationService, nameof(ksdeInstallationService));
            _ksdeInstallationStateEventsSubscription = Guard.EnsureArgumentIsNotNull(ksdeInstallationStateEventsSubscription, nameof(ksdeInstallationStateEventsSubscription));
            // The navigator is captured by the lambda rather than stored in a field, which is why
            // it is only checked here.
            OpenCommand = new DelegateCommand(() => viewNavigator.ShowVpn(EmptyPurchaseScenario.Instance));
        }

        public ICommand OpenCommand { get; }

        public override void Activate()
        {
            _ksdeInstallationStateEventsSubscription.InstallationStateChangedEvent += OnStateChangedAsync;
            // Reads the state synchronously right after subscribing, so IsInstalled is correct
            // without waiting for the first event.
            OnStateChanged(_ksdeInstallationService.GetInstallationState());
        }

        public override void Deactivate()
        {
            // Only removes the event handler, and IsInstalled keeps its last value until the next
            // Activate refreshes it.
            _ksdeInstallationStateEventsSubscription.InstallationStateChangedEvent -= OnStateChangedAsync;
        }

        /// <summary>
        /// Despite its name, the handler itself returns at once: it queues the update with
        /// InUiAsync and does not await anything.
        /// </summary>
        private void OnStateChangedAsync(KsdeInstallationState ksdeInstallationState)
        {
            InUiAsync(() =>
            {
                _trace.TraceInformation($"Recieved an {nameof(KsdeInstallationStateEvents.InstallationStateChangedEvent)} event. Going to update the installation status.");
                OnStateChanged(ksdeInstallationState);
            });
        }

        private void OnStateChanged(KsdeInstallationState ksdeInstallationState)
        {
            // Every state other than Installed, whatever it is, sets IsInstalled to false.
            IsInstalled = ksdeInstallationState == KsdeInstallationState.Installed;
        }
    }
}
