/*
 * Starts the different kinds of license activation scenario in the business layer and opens the
 * licensing wizard for each one that starts. Each path builds a fresh callback from the factory
 * and passes it to the matching IHybridActivationScenario start method. On sOk it wraps that
 * callback and the returned cancellable in a LicenseActivationContext for the view launcher; any
 * other code is logged and reported as false. The other dependencies are Lazy, so they are
 * resolved on first use rather than at construction. The UCP disconnect path opens the wizard only
 * once the start call has returned a cancellable and the scenario has reported a qualifying state;
 * a private proxy callback coordinates these two steps.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.View;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using Prism.Regions;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services
{
    public sealed class LicenseActivationLauncher : ILicenseActivationLauncher
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Activation");

        /// <summary>
        /// Invoked on every start instead of being cached, so each scenario gets its own callback
        /// instance.
        /// </summary>
        private readonly Func<ActivationStateChangedCallback> _callbackFactory;
        private readonly Lazy<IHybridActivationScenario> _activationManager;
        private readonly Lazy<ILicensingViewLauncher> _licensingViewLauncher;
        private readonly Lazy<IRegionManager> _regionManager;
        private readonly Lazy<UcpService> _ucpService;

        public LicenseActivationLauncher(
            Func<ILicensingViewLauncher> viewLauncher,
            Func<ViewNavigator> navigatorFactory,
            Func<IHybridActivationScenario> activationManager,
            Func<ActivationStateChangedCallback> callbackFactory,
            Func<UcpService> ucpService,
            Func<IRegionManager> regionManager
        )
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            Guard.ArgumentIsNotNull(activationManager, nameof(activationManager));

            Guard.ArgumentIsNotNull(callbackFactory, nameof(callbackFactory));

            Guard.ArgumentIsNotNull(navigatorFactory, nameof(navigatorFactory));

            Guard.ArgumentIsNotNull(ucpService, nameof(ucpService));

            Guard.ArgumentIsNotNull(regionManager, nameof(regionManager));

            _callbackFactory = callbackFactory;
            _activationManager = new Lazy<IHybridActivationScenario>(activationManager);
            _licensingViewLauncher = new Lazy<ILicensingViewLauncher>(viewLauncher);
            _ucpService = new Lazy<UcpService>(ucpService);
            _regionManager = new Lazy<IRegionManager>(regionManager);
        }

        #region ILicenseActivationLauncher

        public Task<bool> ActivateLicense(PurchaseScenario scenario, ActivationScenarioType activationScenarioType, ActivationScenarioFlags flags)
        {
            Trace.TraceInformation($"Start activation scenario {activationScenarioType}");

            // The StartScenario method group matches ActivateAction directly, so type and flags
            // reach the business layer unchanged.
            return StartActivation(_activationManager.Value.StartScenario, activationScenarioType, flags, scenario);
        }

        public bool ActivateTrialTier(uint tier, PurchaseScenario purchaseScenario)
        {
            Trace.TraceInformation($"Start activate trial for tier {tier}");

            return StartTierTrialActivation(tier, purchaseScenario);
        }

        public bool DisconnectUcp(Action onUcpDisconnecting)
        {
            Trace.TraceInformation("Start ucp disconnect scenario");

            return StartUcpDisconnect(onUcpDisconnecting);
        }

        public Task<bool> ActivateLicenseFromThankPage(string activationCode, string email)
        {
            Trace.TraceInformation("Start activation from thank page");

            // The lambda adapts StartScenarioFromThankPage to ActivateAction. The scenario and
            // flags parameters are ignored, and ActivateFromThankPage is passed only so that
            // StartActivation can log it.
            return StartActivation(
                (
                    ActivationScenarioType scenario,
                    ActivationScenarioFlags flags,
                    IHybridActivationStateChangedCallback callback,
                    out ICancellable cancellable
                ) => _activationManager.Value.StartScenarioFromThankPage(activationCode, email, callback,out cancellable),
                ActivationScenarioType.ActivateFromThankPage,
                ActivationScenarioFlags.None,
                EmptyPurchaseScenario.Instance
            );
        }

        public Task<bool> ActivateShareLinkLicense(string shareLicenseToken)
        {
            Trace.TraceInformation("Start share link activation");

            var chatPopup = GetActiveChatPopup();
            // When a chat page is open and UCP is registered, the user must first confirm that the
            // share link may interrupt the chat scenario.
            if (chatPopup != null && _ucpService.Value.IsRegistered)
            {
                // The result is true as soon as the confirmation is requested on the UI thread,
                // whatever the user answers. The task returned by StartActivation in the continue
                // branch is discarded.
                return Executers.InUiAsync(
                    () =>
                    {
                        chatPopup.ConfirmContinueScenario(
                            new ChatConfirmationObject(ConfirmationType.CancelByShareLink),
                            () => Trace.TraceInformation("ShareLink scenario is canceled"),
                            () =>
                                StartActivation(
                                    (
                                        ActivationScenarioType scenario,
                                        ActivationScenarioFlags flags,
                                        IHybridActivationStateChangedCallback callback,
                                        out ICancellable cancellable
                                    ) => _activationManager.Value.StartScenarioShareLink(shareLicenseToken,callback,out cancellable),
                                    ActivationScenarioType.ShareLink,
                                    ActivationScenarioFlags.None,
                                    EmptyPurchaseScenario.Instance
                                )
                        );

                        return true;
                    }
                );
            }

            // With no chat page, or with UCP not registered, the share-link scenario starts
            // directly.
            return StartActivation(
                (
                    ActivationScenarioType scenario,
                    ActivationScenarioFlags flags,
                    IHybridActivationStateChangedCallback callback,
                    out ICancellable cancellable
                ) => _activationManager.Value.StartScenarioShareLink(shareLicenseToken,callback,out cancellable),
                ActivationScenarioType.ShareLink,
                ActivationScenarioFlags.None,
                EmptyPurchaseScenario.Instance
            );
        }

        #endregion ILicenseActivationLauncher

        private Task<bool> StartActivation(
            ActivateAction startActivationScenario,
            ActivationScenarioType activationScenarioType,
            ActivationScenarioFlags flags,
            PurchaseScenario scenario
        )
        {
            var callback = _callbackFactory.Invoke();

            var resultCode = startActivationScenario
                (
                    activationScenarioType,
                    flags,
                    callback,
                    out var cancellableScenario
                );

            // On failure no context is created and no wizard is shown; the error code is logged in
            // hex.
            if (resultCode != ResultCode.sOk)
            {
                Trace.TraceError(
                    $"'{activationScenarioType}' scenario was not started. Error: {resultCode:X}"
                );

                return Task.FromResult(false);
            }

            var activationContext = new LicenseActivationContext(callback, cancellableScenario);

            Trace.TraceInformation($"'{activationScenarioType}' scenario is started");

            // ContinueWith runs however the wizard task ends, so the result is true after a
            // successful start, even if the wizard task faulted or was canceled.
            return _licensingViewLauncher.Value.ShowActivationScenarioWizard(activationContext, scenario).ContinueWith(_ => true);
        }

        private bool StartTierTrialActivation(uint tier, PurchaseScenario scenario)
        {
            var callback = _callbackFactory.Invoke();

            // Same pattern as StartActivation, but it calls the personal-trial start method with
            // the tier.
            var resultCode = _activationManager.Value.StartScenarioWithPersonalTrial(tier,callback,out var cancellableScenario);

            if (resultCode != ResultCode.sOk)
            {
                Trace.TraceError(
                    $"tier {tier} trial activation scenario was not started. Error: {resultCode:X}"
                );

                return false;
            }

            var activationContext = new LicenseActivationContext(callback, cancellableScenario);

            Trace.TraceInformation($"tier {tier} trial activation scenario is started");

            // The wizard task is not awaited here, so true means only that the scenario started
            // and the wizard was requested.
            _licensingViewLauncher.Value.ShowActivationScenarioWizard(activationContext, scenario);

            return true;
        }

        private bool StartUcpDisconnect(Action onUcpDisconnecting)
        {
            // The proxy wraps a new callback. The lambda that builds the context and opens the
            // wizard runs only when the proxy has both a qualifying state and a cancellable.
            var callback = new HybridActivationStateChangedCallbackProxy(_callbackFactory.Invoke(), (callback, cancellable) =>
            {
                var activationContext = new LicenseActivationContext(callback, cancellable);

                Trace.TraceInformation("disconnect ucp activation scenario is started");

                _licensingViewLauncher.Value.ShowActivationScenarioWizard(activationContext, EmptyPurchaseScenario.Instance);
            });

            // State changes may reach the proxy before or after this call returns; the proxy copes
            // with either order.
            var resultCode = _activationManager.Value.StartScenarioUcpDisconnect(
                onUcpDisconnecting, callback, out var cancellableScenario);

            if (resultCode != ResultCode.sOk)
            {
                Trace.TraceError(
                    $"reserve activation with disconnect scenario was not started. Result: {resultCode:X}"
                );

                return false;
            }            
            // Reached only on sOk, so after a failed start the proxy never gets a cancellable and
            // never opens the wizard.
            callback.SetCancellable(cancellableScenario);
            return true;
        }

        /// <summary>
        /// Works like StartActivation, but always uses flags None and the empty purchase scenario,
        /// and returns once the wizard is requested.
        /// </summary>
        private bool StartRefresh(ActivateAction refreshScenario, ActivationScenarioType activationScenarioType)
        {
            var callback = _callbackFactory.Invoke();

            var resultCode = refreshScenario(activationScenarioType, ActivationScenarioFlags.None, callback, out var cancellableScenario);

            if (resultCode != ResultCode.sOk)
            {
                Trace.TraceError(
                    $"'{activationScenarioType}' scenario was not started. Error: {resultCode:X}"
                );

                return false;
            }

            var activationContext = new LicenseActivationContext(callback, cancellableScenario);

            Trace.TraceInformation($"'{activationScenarioType}' scenario is started");

            _licensingViewLauncher.Value.ShowActivationScenarioWizard(activationContext, EmptyPurchaseScenario.Instance);

            return true;
        }
        #region GetChatPopup
        public IPopupController GetActiveChatPopup()
        {
            // Looks up the named main-window region and takes its first ChatPage view. The result
            // is null when there is no such view or when its DataContext is not an
            // IPopupController.
            var region = _regionManager.Value.Regions["InnerMainWindowRegion"];
            var chatPage = region.Views.OfType<ChatPage>().FirstOrDefault();
            return chatPage?.DataContext as IPopupController;
        }
        #endregion

        /// <summary>
        /// A common shape for the start methods, so that StartActivation and StartRefresh can run
        /// any of them; the cancellable comes back only through the out parameter.
        /// </summary>
        private delegate ResultCode ActivateAction(
            ActivationScenarioType activationScenarioType,
            ActivationScenarioFlags flags,
            IHybridActivationStateChangedCallback callback,
            out ICancellable cancellable
         );

        /// <summary>
        /// Forwards every state change to the wrapped callback and opens the wizard at most once
        /// per SetCancellable. It needs both the first qualifying state and the cancellable from
        /// SetCancellable, in either order, and _sync guards both fields.
        /// </summary>
        private class HybridActivationStateChangedCallbackProxy : IHybridActivationStateChangedCallback
        {
            private readonly object _sync = new object();

            /// <summary>
            /// Set by the first state other than RefreshLicenseInfo, StartSyncState or
            /// SyncStatePrepareEnd, and never cleared.
            /// </summary>
            private bool _canShowWizard = false;
            private ICancellable _cancellable;
            private Action<ActivationStateChangedCallback, ICancellable> _showWizardFunc;
            private ActivationStateChangedCallback _callback;

            public HybridActivationStateChangedCallbackProxy(ActivationStateChangedCallback callback, Action<ActivationStateChangedCallback, ICancellable> showWizardFunc)
            {
                Guard.ArgumentIsNotNull(callback, nameof(callback), nameof(callback));
                Guard.ArgumentIsNotNull(showWizardFunc, nameof(showWizardFunc), nameof(showWizardFunc));

                _callback = callback;
                _showWizardFunc = showWizardFunc;
            }

            public bool OnActivationScenarioStateChanged(HybridLicensingState state, IHybridActivationHandler handler)
            {
                // The wrapped callback receives every state, including the excluded ones, before
                // the proxy decides anything.
                _callback.OnActivationScenarioStateChanged(state, handler);

                if (state != HybridLicensingState.RefreshLicenseInfo &&
                    state != HybridLicensingState.StartSyncState &&
                    state != HybridLicensingState.SyncStatePrepareEnd)
                {
                    lock(_sync)
                    {
                        // Only the first qualifying state acts; later ones are just forwarded.
                        // Example: the state comes first with no cancellable, so the flag is set
                        // and nothing opens, and the later SetCancellable opens the wizard.
                        if (!_canShowWizard)
                        {
                            _canShowWizard = true;
                            if (_cancellable != null)
                            {
                                _showWizardFunc(_callback, _cancellable);
                            }
                        }
                    }
                }
                // Always reports true to the caller, whatever the wrapped callback returned.
                return true;
            }

            public void SetCancellable(ICancellable cancellable)
            {
                lock(_sync)
                {
                    // Example: SetCancellable comes first, so the flag is false and the
                    // cancellable is stored, and the first qualifying state then opens the wizard
                    // with it.
                    if (_canShowWizard)
                    {
                        _showWizardFunc(_callback, cancellable);
                    }
                    else
                    {
                        _cancellable = cancellable;
                    }
                }
            }
        }
    }
}
