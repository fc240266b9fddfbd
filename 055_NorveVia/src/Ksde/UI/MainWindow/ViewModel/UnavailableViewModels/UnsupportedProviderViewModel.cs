/*
 * Page for an unsupported VPN provider. It shows whether the licence is anonymous and the account
 * id read from the UCP service, and it offers a logout command that goes through the logout
 * wizard. Activate fills these fields synchronously, subscribes to provider mode, licence and UCP
 * status changes, and tries to leave the page at once. Each event handler queues its work with
 * InUiAsync and retries TryNavigateFrom; a UCP status change also refreshes the fields first.
 * Deactivate removes the same three subscriptions, and navigating away from the page resumes GUI
 * interruptions.
 */
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;
using System.Windows.Input;

using LicenseTypes = NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.UnavailableViewModels
{
    /// <summary>
    /// Модель представления для неподдерживаемого провайдера.
    /// </summary>
    public sealed class UnsupportedProviderViewModel : UnavailableBaseViewModel, INavigationAware
    {
        private bool _isAnonymousLicense;
        private string _brinenoAccount;

        private readonly VpnProviderModeFacade _vpnProviderModeFacade;
        private readonly UcpService _ucpService;
        private readonly UcpLogoutWizardService _ucpLogoutWizardService;
        private readonly LicenseStateService _licenseStateService;
        private readonly GuiBlockingChecker _guiBlockingChecker;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public UnsupportedProviderViewModel(
            ProductVersionProvider productVersionProvider,
            ProductUrlProvider productUrlProvider,
            VpnProviderModeFacade vpnProviderModeFacade,
            ViewLauncher viewLauncher,
            UcpService ucpService,
            UcpLogoutWizardService ucpLogoutWizardService,
            LicenseStateService licenseStateService,
            GuiBlockingChecker guiBlockingChecker)
            : base(productVersionProvider, productUrlProvider, viewLauncher)
        {
            _vpnProviderModeFacade = vpnProviderModeFacade.EnsureArgumentIsNotNull(nameof(vpnProviderModeFacade));
            _ucpService = ucpService.EnsureArgumentIsNotNull(nameof(ucpService));
            _ucpLogoutWizardService = ucpLogoutWizardService.EnsureArgumentIsNotNull(nameof(ucpLogoutWizardService));
            _licenseStateService = licenseStateService.EnsureArgumentIsNotNull(nameof(licenseStateService));
            _guiBlockingChecker = guiBlockingChecker.EnsureArgumentIsNotNull(nameof(guiBlockingChecker));

            LogoutFromBrinenoCommand = new DelegateCommand(LogoutFromBrineno);
        }

        /// <summary>
        /// Команда выхода из BRINENO.
        /// </summary>
        public ICommand LogoutFromBrinenoCommand { get; }

        /// <summary>
        /// Признак анонимной лицензии
        /// </summary>
        public bool IsAnonymousLicense
        {
            get => _isAnonymousLicense;
            // SetProperty is given a callback that traces the new value, so changes to the licence
            // flag appear in the trace.
            set => SetProperty(ref _isAnonymousLicense, value, () => Tracer.TraceInformation($"{nameof(IsAnonymousLicense)} = {value}"));
        }

        /// <summary>
        /// Номер brineno-аккаунта
        /// </summary>
        public string BrinenoAccount
        {
            get => _brinenoAccount;
            set => SetProperty(ref _brinenoAccount, value, () => Tracer.TraceInformation($"{nameof(BrinenoAccount)} = {value}"));
        }

        /// <inheritdoc />
        public override void Activate()
        {
            _vpnProviderModeFacade.VpnProviderModeChanged += OnVpnProviderModeChanged;

            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            _ucpService.StatusChanged += OnUcpServiceOnStatusChanged;
            // UpdateUcpInformation asserts that it is on the UI thread, so Activate must be called
            // on the UI thread.
            UpdateUcpInformation();
            // The fields are filled before the navigation attempt, so if the page stays, it
            // already shows the current account.
            TryNavigateFrom();
        }

        /// <inheritdoc />
        public override void Deactivate()
        {
            _vpnProviderModeFacade.VpnProviderModeChanged -= OnVpnProviderModeChanged;

            // These unsubscriptions mirror the ones made in Activate; any handler left subscribed
            // would keep refreshing fields and trying to navigate after deactivation.
            _ucpService.StatusChanged -= OnUcpServiceOnStatusChanged;
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;
        }

        /// <inheritdoc />
        public void OnNavigatedTo(NavigationContext context)
        {
        }

        /// <inheritdoc />
        public void OnNavigatedFrom(NavigationContext context)
        {
            // This is the only navigation callback that does any work: leaving this page resumes
            // interruptions through the blocking checker.
            _guiBlockingChecker.ResumeInterruptions();
        }

        /// <inheritdoc />
        public void BuildOptions(NavigationOptionsBuilder builder)
        {
        }

        private void OnVpnProviderModeChanged()
        {
            Tracer.TraceMethodCall();
            // The navigation attempt goes through InUiAsync instead of running on the thread that
            // raised the event.
            InUiAsync(TryNavigateFrom);
        }

        private void OnUcpServiceOnStatusChanged(object _, DataEventArgs<ConnectionStatus> __)
        {
            Tracer.TraceMethodCall();
            // The refresh runs before the navigation attempt inside the same queued action, so the
            // UI-thread assertion in UpdateUcpInformation holds.
            InUiAsync(() =>
            {
                UpdateUcpInformation();
                TryNavigateFrom();
            });
        }

        private void UpdateUcpInformation()
        {
            // This fails if called from outside the UI thread. Activate calls it directly; the
            // status handler reaches it through InUiAsync.
            Guard.AssertIsUiThread();
            IsAnonymousLicense = _ucpService.IsAnonymousLicense;
            BrinenoAccount = _ucpService.OwnerId;
        }

        /// <summary>
        /// Both licence arguments are ignored: any licence change just triggers another attempt to
        /// leave the page.
        /// </summary>
        private void OnLicenseInfoChanged(LicenseTypes.BaseLicenseType _, LicenseTypes.BaseLicenseType __)
        {
            Tracer.TraceMethodCall();
            InUiAsync(TryNavigateFrom);
        }

        private void LogoutFromBrineno()
        {
            Tracer.TraceInformation("Going to logout from brineno.");
            // The page does not update its own fields here. If the logout changes the UCP status,
            // the status handler refreshes them.
            _ucpLogoutWizardService.Logout();
        }
    }
}
