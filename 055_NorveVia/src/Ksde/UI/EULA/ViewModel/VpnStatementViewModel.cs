/*
 * Drives the VPN statement screen. SetParameters reads the statement through the passed proxy,
 * loads its text from disk, notes the previously accepted provider and picks a scenario. The
 * Accept and Decline commands then record the choice through the statement wrapper and navigate
 * away, so SetParameters must run before either command. A pending emergency provider switch or
 * free-mode revocation forces the emergency scenario. That scenario disables Decline and is the
 * only case in which the shown and accept-click statistics events are sent.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Eka.Core;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.MainWindow.Services.ActivationButton;
using NorveVia.Ksde.UI.MainWindow.Services.NavigationPanel;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange;
using NorveVia.Ksde.UI.Services.VpnProviderMode.FreeModeRevocation;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Ucp.Service;

namespace NorveVia.Ksde.UI.EULA.ViewModel
{
    [UiEventStatistics(Send = Send.IfOpenedAfterArrivalFromExternalClick)]
    public sealed class VpnStatementViewModel : NavigatableViewModel<VpnStatementViewModelParameters>,
                                                IMainWindowNavigationPanelStateAware, IMainWindowActivationButtonStateAware
    {
        /// <summary>
        /// Null until SetParameters stores it; AcceptAgreement and DeclineAgreement dereference it
        /// with !, so they assume SetParameters already ran.
        /// </summary>
        private VpnStatementViewModelParameters? _parameters;
        /// <summary>
        /// Provider of the previously accepted statement, set in SetParameters and passed to the
        /// event factory together with the offered Provider.
        /// </summary>
        private VpnProvider? _currentVpnProvider;

        private readonly ViewLauncher _viewLauncher;
        private readonly UcpService _ucpService;
        private readonly UcpLogoutWizardService _ucpLogoutWizardService;
        private readonly LicenseStateService _licenseStateService;
        private readonly VpnStatementProviderWrapper _vpnStatementProviderWrapper;
        private readonly VpnProviderEmergencyChangeLogic _vpnProviderEmergencyChangeLogic;
        private readonly VpnProviderFreeModeRevocationLogic _vpnProviderFreeModeRevocationLogic;
        private readonly KsdeUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        public VpnStatementViewModel(ProductUrlProvider productUrlProvider, ViewLauncher viewLauncher, UcpService ucpService,
                                     UcpLogoutWizardService ucpLogoutWizardService, LicenseStateService licenseStateService,
                                     VpnStatementProviderWrapper vpnStatementProviderWrapper, VpnProviderEmergencyChangeLogic vpnProviderEmergencyChangeLogic,
                                     VpnProviderFreeModeRevocationLogic vpnProviderFreeModeRevocationLogic, KsdeUiEventFactory uiEventFactory,
                                     IUiEventSender uiEventSender)
            : base(TraceComponents.VpnProvider)
        {
            // Checked but not stored: the two link commands below capture it in their closures and
            // read the article URLs when clicked.
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService, nameof(ucpService));
            _ucpLogoutWizardService = Guard.EnsureArgumentIsNotNull(ucpLogoutWizardService, nameof(ucpLogoutWizardService));
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _vpnStatementProviderWrapper = Guard.EnsureArgumentIsNotNull(vpnStatementProviderWrapper, nameof(vpnStatementProviderWrapper));
            _vpnProviderEmergencyChangeLogic = Guard.EnsureArgumentIsNotNull(vpnProviderEmergencyChangeLogic, nameof(vpnProviderEmergencyChangeLogic));
            _vpnProviderFreeModeRevocationLogic = Guard.EnsureArgumentIsNotNull(vpnProviderFreeModeRevocationLogic, nameof(vpnProviderFreeModeRevocationLogic));
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, nameof(uiEventSender));

            AcceptCommand = new DelegateCommand(AcceptAgreement);
            // Decline is disabled in the emergency scenario, leaving Accept as the only way on;
            // the predicate reads Scenario when evaluated, after SetParameters has set it.
            DeclineCommand = new ObservableCommand(DeclineAgreement, () => Scenario != VpnStatementRequirementScenario.EmergencyProviderChange);
            VpnStatementArticleLinkCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.VpnStatementArticle));
            VpnSettingsArticleLinkCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.VpnSettingsArticle));
        }

        public ICommand AcceptCommand { get; }
        public ICommand DeclineCommand { get; }
        public ICommand VpnStatementArticleLinkCommand { get; }
        public ICommand VpnSettingsArticleLinkCommand { get; }

        /// <summary>
        /// Both flags are false, so this screen hides the main window's navigation panel and
        /// activation button.
        /// </summary>
        public bool IsNavigationPanelVisible => false;
        public bool IsActivationButtonVisible => false;

        public bool IsRegisteredAndNotAnonymous => _ucpService.IsRegisteredAndNotAnonymous;

        public VpnStatementRequirementScenario Scenario { get; private set; }

        public VpnProvider Provider { get; private set; }

        public string Text { get; private set; }

        /// <summary>
        /// Reads the statement info once, loads its text, records the accepted provider and then
        /// chooses the scenario; the shown-event send comes last because it needs both Scenario and
        /// _currentVpnProvider.
        /// </summary>
        public override void SetParameters(VpnStatementViewModelParameters parameter)
        {
            _parameters = Guard.EnsureArgumentIsNotNull(parameter, nameof(parameter));
            var vpnStatementInfo = _parameters.StatementProxy.GetInfo();

            Provider = vpnStatementInfo.Config.VpnProvider;
            Text = GetAgreementText(vpnStatementInfo.Config.VpnProvider, vpnStatementInfo.Data.Path);
            RaisePropertyChanged(nameof(Text));
            // The bool result is ignored; the code treats a null out value as no accepted
            // statement.
            _vpnStatementProviderWrapper.TryGetAcceptedVpnStatement(out var acceptedVpnStatement);
            // With no accepted statement, Pango (the default provider) is used. This keeps the value
            // non-null for the statistics senders, which read it with !.Value.
            _currentVpnProvider = acceptedVpnStatement?.GetInfo().Config.VpnProvider ?? VpnProvider.Pango;

            // Either pending state overrides the caller's choice: with CustomScenario =
            // FreePangoActivation and LastSwitchInfo set, Scenario becomes
            // EmergencyProviderChange.
            if (_vpnProviderEmergencyChangeLogic.LastSwitchInfo.HasValue || _vpnProviderFreeModeRevocationLogic.FreeModeRevocationInfo.HasValue)
            {
                Scenario = VpnStatementRequirementScenario.EmergencyProviderChange;
            }
            else
            {
                Scenario = _parameters.CustomScenario;
            }

            Tracer.TraceInformation($"Show {Provider}'s VPN agreement; Scenario={Scenario}, IsRegisteredAndNotAnonymous={IsRegisteredAndNotAnonymous}");

            SendShownEventInEmergencyScenario();
        }

        public override void BuildOptions(NavigationOptionsBuilder builder)
        {
            builder.SetKeepInHistory(false);
        }

        /// <summary>
        /// Order: WaitForLicenseChange, accept through the wrapper, send the emergency click event,
        /// then navigate, so the event goes out before this screen is left.
        /// </summary>
        private void AcceptAgreement()
        {
            Tracer.TraceInformation($"Accept {Provider}'s VPN agreement");
            _licenseStateService.WaitForLicenseChange();
            _vpnStatementProviderWrapper.AcceptStatement(_parameters!.StatementProxy);
            SendClickEventOnAccepCommandInEmergencyScenario();

            // The optional callback replaces the default navigation; only when it is absent does
            // the main window open.
            if (_parameters.OnAcceptedNavigation.HasValue)
            {
                _parameters.OnAcceptedNavigation.Value();
            }
            else
            {
                _viewLauncher.ShowMainWindow();
            }
        }

        private void DeclineAgreement()
        {
            Tracer.TraceInformation($"Decline {Provider}'s VPN agreement");

            // Only the free Pango activation scenario declines without calling
            // WaitForLicenseChange first; every other scenario waits as Accept does.
            if (Scenario != VpnStatementRequirementScenario.FreePangoActivation)
            {
                _licenseStateService.WaitForLicenseChange();
            }

            _vpnStatementProviderWrapper.DeclineStatement(_parameters!.StatementProxy);

            // Declining also logs out a registered account before returning to the main window.
            if (_ucpService.IsRegistered)
            {
                _ucpLogoutWizardService.Logout();
            }

            _viewLauncher.ShowMainWindow();
        }

        /// <summary>
        /// Reads the whole file through the long-path helper. Any exception, such as a missing
        /// file, is traced and turned into an empty string, so SetParameters does not fail on the
        /// text and the screen shows it blank.
        /// </summary>
        private string GetAgreementText(VpnProvider provider, string agreementTextPath)
        {
            try
            {
                Tracer.TraceInformation($"{provider}'s provider agreement located at {agreementTextPath}");

                return LongPathFile.ReadAllText(agreementTextPath);
            }
            catch (Exception e)
            {
                Tracer.TraceError($"Cannot load {provider}'s provider agreement: {e}");

                return string.Empty;
            }
        }

        /// <summary>
        /// Sends nothing outside the emergency scenario; otherwise it builds a shown event from the
        /// previously accepted provider, the offered Provider and this view model.
        /// </summary>
        private void SendShownEventInEmergencyScenario()
        {
            if (Scenario == VpnStatementRequirementScenario.EmergencyProviderChange)
            {
                Tracer.TraceInformation("It's emergency scenario. Going to send shown statistic.");

                var uiEvent = _uiEventFactory.CreateVpnStatementShownEvent(_currentVpnProvider!.Value, Provider, this);
                _uiEventSender.Send(uiEvent);
            }
        }

        /// <summary>
        /// Uses the same gate as the shown event; the click event also wraps AcceptCommand in a
        /// CommandInfo carrying its name.
        /// </summary>
        private void SendClickEventOnAccepCommandInEmergencyScenario()
        {
            if (Scenario == VpnStatementRequirementScenario.EmergencyProviderChange)
            {
                Tracer.TraceInformation("It's emergency scenario. Going to send click statistisc on AcceptCommand command.");

                var uiEvent = _uiEventFactory.CreateVpnStatementClickEventOnAcceptButton(_currentVpnProvider!.Value, Provider,
                                                                                         new CommandInfo(AcceptCommand, nameof(AcceptCommand), this));
                _uiEventSender.Send(uiEvent);
            }
        }
    }
}
