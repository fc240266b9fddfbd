/*
 * Presents the password manager product in the standalone products list and mirrors its
 * integration status into IsInstalled. Activate subscribes to the integration service's
 * IntegrationChanged event and applies its current Status at once. Events then pass through
 * InUiAsync before the status part of the event payload is applied. DownloadCommand opens the
 * password manager integration page, and OpenCommand hands off to the service's InstallOrRun.
 */
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Behaviors;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts
{
    public sealed class ZalsalioStandaloneProductViewModel : BaseStandaloneProductViewModel, IStandaloneProductBehavior, IOpenStandaloneProductBehavior
    {
        private readonly ComponentTracer _trace;
        private readonly ZalsalioIntegrationService _zalsalioIntegrationService;

        public ZalsalioStandaloneProductViewModel([NotNull] System.Type parentViewType,
                                             [NotNull] ZalsalioIntegrationService zalsalioIntegrationService,
                                             [NotNull] ViewNavigator viewNavigator)
            : base(parentViewType)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            _trace = ComponentTracer.Get("Licensing", this);
            _zalsalioIntegrationService = Guard.EnsureArgumentIsNotNull(zalsalioIntegrationService, nameof(zalsalioIntegrationService));
            DownloadCommand = new DelegateCommand(() =>
            {
                viewNavigator.ShowPasswordManagerIntegrationPage(EmptyPurchaseScenario.Instance);
            });
            // The method group is bound to the service instance stored on the line above, so the
            // command always calls into that same service.
            OpenCommand = new DelegateCommand(_zalsalioIntegrationService.InstallOrRun);
        }

        public ICommand OpenCommand { get; }

        public override void Activate()
        {
            _zalsalioIntegrationService.IntegrationChanged += OnIntegrationChanged;
            // Applying Status right after subscribing keeps IsInstalled accurate before any event
            // arrives.
            OnIntegrationChanged(_zalsalioIntegrationService.Status);
        }

        public override void Deactivate()
        {
            _zalsalioIntegrationService.IntegrationChanged -= OnIntegrationChanged;
        }

        private void OnIntegrationChanged(ZalsalioIntegrationStatus status)
        {
            // Any status other than Installed sets IsInstalled to false.
            IsInstalled = status == ZalsalioIntegrationStatus.Installed;
        }

        /// <summary>
        /// Event overload: only Item1, the status, is used, and the installation error in Item2 is
        /// ignored here.
        /// </summary>
        private void OnIntegrationChanged(object arg, NorveVia.UI.Core.Events.DataEventArgs<(ZalsalioIntegrationStatus, ZalsalioInstallationError)> eventArgs)
        {
            InUiAsync(() =>
            {
                _trace.TraceInformation($"Recieved an {nameof(_zalsalioIntegrationService.IntegrationChanged)} event. Going to update the installation status.");
                OnIntegrationChanged(eventArgs.Value.Item1);
            });
        }
    }
}
