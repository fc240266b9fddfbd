/*
 * Collects the user-facing commands of the home device protection device list into plain methods
 * that view models can bind to or call. Most methods trace the call and then delegate: links and
 * help go through HdpBrowserUrlsCommandsProvider, whose returned action is invoked at once, screen
 * changes go through ViewNavigator, and network changes go to IHdpNetworkService without awaiting
 * its Async methods. Forgetting a network and showing the feedback dialog take two steps: the
 * method raises a ConfirmationRequest, and the work or trace happens only in the callback the
 * handler of that request invokes. Optional admin-page actions pass through AddTrace, so a trace
 * line is written when such an action finally runs.
 */
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Feedback.ViewModel;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.OpenPortsScanner;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    public sealed class HdpCommandsProvider
    {
        private readonly ViewNavigator _viewNavigator;
        private readonly INhdpFeatureFeedbackSender _feedbackSender;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly IHdpNetworkService _networkService;
        private readonly HdpBrowserUrlsCommandsProvider _hdpBrowserUrlsCommandsProvider;
        private readonly OpenPortsScannerServices _openPortsScannerServices;
        /// <summary>
        /// Created only on the first access to Value, which happens in the two ignore methods.
        /// </summary>
        private readonly Lazy<IActionsExecuter> _actionsExecuter;
        private readonly WlanAccessLimitationStatusService _wlanAccessLimitationStatusService;
        private readonly ComponentTracer _tracer;

        /// <summary>
        /// Raised by ForgetThisNetwork with confirm and cancel callbacks; the network is forgotten
        /// only if the handler invokes confirm.
        /// </summary>
        public ConfirmationRequest ForgetConfirmationRequest { get; } = new ConfirmationRequest();

        /// <summary>
        /// Raised by ShowFeebackConfirmation with a new feedback view model as its content.
        /// </summary>
        public ConfirmationRequest FeedbackConfirmationRequest { get; } = new ConfirmationRequest();

        public HdpCommandsProvider(
            ViewNavigator viewNavigator,
            INhdpFeatureFeedbackSender feedbackSender,
            ProductUrlProvider productUrlProvider,
            IHdpNetworkService networkService,
            HdpBrowserUrlsCommandsProvider hdpBrowserUrlsCommandsProvider,
            OpenPortsScannerServices openPortsScannerServices,
            Lazy<IActionsExecuter> actionsExecuter,
            WlanAccessLimitationStatusService wlanAccessLimitationStatusService)
        {
            // Automatic entrance tracing is off, so each public method that should be traced calls
            // TraceMethodCall itself.
            _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor", this, enableAutoTraceEntrance: false);
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull();
            _feedbackSender = feedbackSender.EnsureArgumentIsNotNull();
            _productUrlProvider = productUrlProvider.EnsureArgumentIsNotNull();
            _networkService = networkService.EnsureArgumentIsNotNull();
            _hdpBrowserUrlsCommandsProvider = hdpBrowserUrlsCommandsProvider.EnsureArgumentIsNotNull();
            _openPortsScannerServices = openPortsScannerServices.EnsureArgumentIsNotNull();
            _actionsExecuter = actionsExecuter.EnsureArgumentIsNotNull();
            _wlanAccessLimitationStatusService = wlanAccessLimitationStatusService.EnsureArgumentIsNotNull();
        }

        public void ForgetThisNetwork(NetworkConnectionState network)
        {
            // Uses ?. so the trace line is written even for a null network, before the guard below
            // rejects it.
            _tracer.TraceMethodCall($"was called for {network?.GetNetworkId()}");

            Guard.ArgumentIsNotNull(network);
            // The status is checked when the request is raised, not again inside the confirm
            // callback.
            Guard.Assert(network.Status == ConnectionStatus.HomeNetwork, "Only home networks can be forgotten");

            // The network is forgotten only in the confirm callback. ForgetNetworkAsync is not
            // awaited, so the callback returns without waiting for it.
            // The request carries a plain confirmation (a confirmation object holds no content).
            ForgetConfirmationRequest.Raise(() =>
            {
                _tracer.TraceMethodDebug("ForgetThisNetwork: confirmed");
                _networkService.ForgetNetworkAsync(network);
            }, () => _tracer.TraceMethodDebug("ForgetThisNetwork: cancelled"));
        }

        public void ShowFeebackConfirmation()
        {
            _tracer.TraceMethodCall();
            // A new HdpFeedbackConfirmationViewModel is built on each call, so no dialog state
            // carries over between showings; both callbacks only write a trace.
            FeedbackConfirmationRequest.Raise(
                new HdpFeedbackConfirmationViewModel(_feedbackSender, _productUrlProvider),
                () => _tracer.TraceInformation("HdpFeedbackConfirmation: confirmed"),
                () => _tracer.TraceInformation("HdpFeedbackConfirmation: canceled")
            );
        }

        public void HowDoesItWork()
        {
            _tracer.TraceMethodCall();
            // Fetches the help action and invokes it immediately with the trailing ().
            _hdpBrowserUrlsCommandsProvider.GetHowDoesItWorkAction()();
        }

        public void ShowHdpPage()
        {
            _tracer.TraceMethodCall();
            _viewNavigator.ShowHomeDeviceProtection(EmptyPurchaseScenario.Instance);
        }

        public void OpenHomeDeviceProtectionLink()
        {
            _tracer.TraceMethodCall();
            _hdpBrowserUrlsCommandsProvider.GetOpenHomeDeviceProtectionLinkAction()();
        }

        public void LearnMoreHowToProtectDevices()
        {
            _tracer.TraceMethodCall();
            _hdpBrowserUrlsCommandsProvider.GetLearnMoreHowToProtectDevicesAction()();
        }

        public void SetNotificationsState(NetworkConnectionState network, bool isNotificationEnabled)
        {
            _tracer.TraceMethodCall();
            // The Async call is not awaited, so this method returns without waiting for the state
            // change.
            _networkService.SetNotificationsStateAsync(network, isNotificationEnabled);
        }

        public void UcpConnectionPage()
        {
            _tracer.TraceMethodCall();
            // ShowHdpPage is handed to the chat parameters as a callback, paired with the
            // HomeDeviceProtection feature id.
            _viewNavigator.ShowUcpConnectionChat(new UcpConnectionChatParameters(FeatureId.HomeDeviceProtection, ShowHdpPage));
        }

        public void ShowAgreement()
        {
            _tracer.TraceMethodCall();
            _viewNavigator.ShowAcceptAgreement(AgreementType.HomeDeviceProtection);
        }

        public void ShowFirewallSettingsPage()
        {
            _tracer.TraceMethodCall();
            _viewNavigator.ShowFirewallSettings();
        }

        public void ShowNotificationCenter()
        {
            _tracer.TraceMethodCall();
            _viewNavigator.ShowProblemList();
        }

        public void ShowIgnoredWirelessWeakSettingsNotifications()
        {
            _tracer.TraceMethodCall();
            _viewNavigator.ShowTipsAndRecommendationsWithOpenedIgnoredNotifications();
        }

        public void IngnoreWirelessWeakSetting(WirelessNetworkWeakSettingsViewModel wirelessWeakSetting, SecurityFlaw securityFlaw)
        {
            _tracer.TraceMethodCall();
            // Forwards the view model's adapter id and network name with the single flaw to
            // ignore; IgnoreAllWirelessWeakSettings below sends the same pair without a flaw.
            _actionsExecuter.Value.IgnoreNetworkWeakSetting(wirelessWeakSetting.AdapterId, wirelessWeakSetting.NetworkName, securityFlaw);
        }

        public void IgnoreAllWirelessWeakSettings(WirelessNetworkWeakSettingsViewModel wirelessWeakSetings)
        {
            _tracer.TraceMethodCall();
            _actionsExecuter.Value.IgnoreAllNetworkWeakSettings(wirelessWeakSetings.AdapterId, wirelessWeakSetings.NetworkName);
        }

        public void ShowWeakSettingHelp(SecurityFlaw securityFlaw)
        {
            _tracer.TraceMethodCall();
            _hdpBrowserUrlsCommandsProvider.GetHelpActionBasedOnSecurityFlaw(securityFlaw)();
        }

        /// <summary>
        /// The trace is written when the returned action runs, not when the option is requested.
        /// </summary>
        public Option<Action> GetOptinalShowMainRouterAdminPageAction(string networkName) => AddTrace(
            _hdpBrowserUrlsCommandsProvider.GetOptionalShowMainRouterAdminPageAction(networkName),
            nameof(GetOptinalShowMainRouterAdminPageAction));

        public Option<Action> GetOptionalAdminPageAction(DeviceInformation deviceInformation) => AddTrace(
            _hdpBrowserUrlsCommandsProvider.GetOptionalAdminPageAction(deviceInformation),
            nameof(GetOptionalAdminPageAction));

        /// <summary>
        /// This and the next two methods delegate directly with no trace call; ShowOpenPortsHelp
        /// invokes the fetched action at once.
        /// </summary>
        public void ShowOpenPortsHelp() => _hdpBrowserUrlsCommandsProvider.GetHelpActionToOpenPorts()();

        public void IgnoreOpenPorts(string networkId, string deviceId) => _openPortsScannerServices.IgnoreOpenPorts(networkId, deviceId);

        public void TurnOnLocationServices() => _wlanAccessLimitationStatusService.TurnOnLocationServices();

        private Option<Action> AddTrace(Option<Action> actionOpt, string traceText)
        {
            // An empty option is returned unchanged; a present action is replaced by a wrapper
            // that traces traceText followed by " called" and then runs the original action.
            return actionOpt.HasValue
                ? Option.Some(WrapAndTrace(actionOpt.Value))
                : actionOpt;

            // A local function that captures traceText, so each wrapper traces the name of the
            // method that produced it.
            Action WrapAndTrace(Action action)
            {
                return () =>
                {
                    _tracer.TraceMethodDebug($"{traceText} called");
                    action();
                };
            }
        }
    }
}
