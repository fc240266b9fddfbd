/*
 * Keeps the currently promoted VPN provider and its source, taken from VpnProviderMode values, and
 * decides whether free mode may be promoted for a license. Mode values arrive by three paths: the
 * request made in TryInitializationCore, the subscription's mode-changed event, and explicit
 * RequestVpnProviderAsync calls. All three go through UpdatePromotedVpnProvider. That method runs
 * on a one-slot executor, marks the service initialized, resets regional info, and raises
 * VpnProviderChanged only when the provider or the source differs. IsFreeModeCanBePromoted reads
 * the stored provider, so it returns false until at least one mode has been applied.
 */
namespace NorveVia.Ksde.UI.Services.PromotableVpnProvider
{
    using System;
    using System.Threading.Tasks;
    using NorveVia.Ksde.UI.Log;
    using NorveVia.Ksde.UI.Services.Licensing;
    using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
    using NorveVia.Ksde.UI.Services.RequireInitialization;
    using NorveVia.Ksde.UI.Services.VpnProviderMode;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.Platform.NativeInterop.Eka.VpnClient;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// The service expose two bechaviours:
    /// At initialization the service requests a promoted vpn provider.
    /// Every vpn provider mode change can lead to change a promotable provider.
    /// <see cref="RequestVpnProviderAsync"/>
    /// </summary>
    public sealed class PromotableVpnProviderService : BaseRequireInitializationService
    {
        private readonly IVpnProviderModeRequester _vpnProviderModeRequester;
        private readonly RegionalInfoProvider _regionalInfoProvider;
        private readonly VpnProviderModeEventsSubscription _vpnProviderModeEventsSubscription;
        private readonly LicenseStateService _licenseStateService;
        /// <summary>
        /// Built with a limit of 1. Every write to VpnProvider and VpnProviderSource is queued
        /// through it in UpdatePromotedVpnProvider.
        /// </summary>
        private readonly LimitedThreadPoolExecutor _limitedThreadPoolExecutor = new(1);

        /// <summary>
        /// Promoted vpn provider
        /// </summary>
        public VpnProvider? VpnProvider { get; private set; }

        /// <summary>
        /// <see cref="VpnProviderSource"/>
        /// </summary>
        public VpnProviderSource? VpnProviderSource { get; private set; }

        /// <summary>
        /// A VPN Provider evant
        /// </summary>
        public event EventHandler<VpnProviderChangedEventArgs> VpnProviderChanged = (sender, args) => { };

        /// <summary>
        /// Constructor
        /// </summary>
        public PromotableVpnProviderService(
            IVpnProviderModeRequester vpnProviderModeRequester,
            VpnProviderModeEventsSubscription vpnProviderModeEventsSubscription,
            RegionalInfoProvider regionalInfoProvider,
            LicenseStateService licenseStateService)
            : base(TraceComponents.VpnProvider)
        {
            _vpnProviderModeRequester = Guard.EnsureArgumentIsNotNull(vpnProviderModeRequester, nameof(vpnProviderModeRequester));
            _vpnProviderModeEventsSubscription = Guard.EnsureArgumentIsNotNull(vpnProviderModeEventsSubscription, nameof(vpnProviderModeEventsSubscription));
            _regionalInfoProvider = Guard.EnsureArgumentIsNotNull(regionalInfoProvider, nameof(regionalInfoProvider));
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));

            // Attached in the constructor, so mode changes can be applied even before
            // initialization has run.
            _vpnProviderModeEventsSubscription.OnVpnProviderModeChangedEvent += OnVpnProviderModeChanged;
        }

        /// <summary>
        /// Request a promoted provider async
        /// </summary>
        /// <param name="callback">Complete callback</param>
        public void RequestVpnProviderAsync(Action<VpnProviderMode> callback)
        {
            Tracer.TraceInformation("The async force request of a promoted vpn provider.");
            // The wrapper's action runs when the requester calls OnComplete. The caller's callback
            // fires only after the update task has finished, and it receives the same mode that
            // was applied.
            var wrapper = new VpnProviderModeRequestCallbackWrapper(mode =>
            {
                Tracer.TraceInformation("Received an IVpnProviderModeRequestCallback callback. Going to update a promoted provider.");
                UpdatePromotedVpnProvider(mode).ContinueWith(task =>
                {
                    // The continuation expects the update to have succeeded before it reads
                    // task.Result.
                    Guard.Assert(task.IsCompletedSuccessfully);
                    callback.Invoke(task.Result);
                });
            });

            _vpnProviderModeRequester.PerformRequest(wrapper);
        }

        /// <summary>
        /// Is it possible to promotethe current vpn provide in the free mode
        /// </summary>
        /// <returns>Is it possible to promotethe current vpn provide</returns>
        public bool IsFreeModeCanBePromoted() => IsFreeModeCanBePromoted(_licenseStateService.LicenseType);

        /// <summary>
        /// Is it possible to promotethe current vpn provide in the free mode with a specific license
        /// </summary>
        /// <param name="license">License</param>
        /// <returns>Is it possible to promotethe current vpn provide</returns>
        public bool IsFreeModeCanBePromoted(BaseLicenseType license)
        {
            // The property is read once so that every check below uses the same provider, even if
            // an update replaces it in the meantime.
            var promotableProvider = VpnProvider;
            if (promotableProvider is null)
            {
                Tracer.TraceInformation("Can't promote free mode  cause promotable vpn provider is not difined.");
                return false;
            }

            // Even with no license restriction, a region that disables free mode for this provider
            // blocks promotion.
            if (_regionalInfoProvider.IsProviderFreeModeDisabled(promotableProvider.Value))
            {
                Tracer.TraceInformation("Can't promote free mode cause free mode for a promotable provider is disabled.");
                return false;
            }

            // A license without a provider accepts any promoted provider. For example, with
            // promoted provider X and a region that allows it, a license with no provider gives
            // true, a license with X gives true, and a license with another provider gives false.
            if (license.VpnProvider is null)
            {
                Tracer.TraceInformation("Can promote free mode cause there is no vpn provider in the license.");
                return true;
            }

            if (license.VpnProvider.Value == promotableProvider.Value)
            {
                Tracer.TraceInformation("Can promote free mode cause provider from license equals to promotable provider.");
                return true;
            }

            Tracer.TraceInformation("Can't promote a free mode cause a provide from a license is not equals to a promotable provider.");
            return false;
        }

        /// <summary>
        /// <see cref="BaseRequireInitializationService.TryInitializationCore"/>
        /// </summary>
        protected override void TryInitializationCore()
        {
            // On this path the update task is not observed and there is no caller callback. Only
            // the side effects of UpdatePromotedVpnProvider matter.
            var wrapper = new VpnProviderModeRequestCallbackWrapper(mode => UpdatePromotedVpnProvider(mode));
            _vpnProviderModeRequester.PerformRequest(wrapper);
        }

        private void OnVpnProviderModeChanged(VpnProviderMode mode)
        {
            Tracer.TraceInformation("Received an OnVpnProviderModeChangedEvent event. Going to save promoted provider and recalculate GUI mode.");
            // The returned task is not awaited, so the event handler returns before the update has
            // run on the executor.
            UpdatePromotedVpnProvider(mode);
        }

        private Task<VpnProviderMode> UpdatePromotedVpnProvider(VpnProviderMode mode)
        {
            return _limitedThreadPoolExecutor.ExecuteAsync(() =>
            {
                VpnProvider? newProvider = mode.VpnProvider;
                VpnProviderSource? newSource = mode.Source;

                Tracer.TraceInformation($"Received information: the promoted vpn provider is {newProvider}, the source is {newSource}");

                // Called on every update, before the change check, so even a mode identical to the
                // stored one marks the service initialized.
                SetInitialized();

                // Regional info is reset on every received mode, whether or not the provider
                // changed.
                _regionalInfoProvider.ResetRegonalInfo();

                // Provider and source are compared separately. For example, the same provider with
                // a new source still updates both properties and raises the event.
                if (newProvider != VpnProvider || newSource != VpnProviderSource)
                {
                    VpnProvider = newProvider;
                    VpnProviderSource = newSource;
                    // The event is raised inside the executor, so handlers run there. Because the
                    // field starts with an empty handler, it can be invoked without a null check.
                    VpnProviderChanged(this, new VpnProviderChangedEventArgs(VpnProvider, VpnProviderSource));
                }

                // The incoming mode is returned, which RequestVpnProviderAsync passes on to its
                // caller's callback.
                return mode;
            });
        }

        /// <summary>
        /// Adapts a delegate to the native requester's callback interface. OnComplete forwards the
        /// mode and always returns true, and QueryInterface always throws NotSupportedException.
        /// </summary>
        private sealed class VpnProviderModeRequestCallbackWrapper : IVpnProviderModeRequestCallback, IUnknownInterface
        {
            private readonly Action<VpnProviderMode> _completeCallback;

            public VpnProviderModeRequestCallbackWrapper(Action<VpnProviderMode> completeCallback)
            {
                _completeCallback = Guard.EnsureArgumentIsNotNull(completeCallback, nameof(completeCallback));
            }

            public bool OnComplete(VpnProviderMode mode)
            {
                _completeCallback(mode);
                return true;
            }

            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }
        }
    }
}
