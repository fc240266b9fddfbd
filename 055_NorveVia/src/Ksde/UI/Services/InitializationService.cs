/*
 * Combines the VPN service's readiness state with the initialization flags of seven GUI services
 * into one cumulative ReadinessState, and publishes each recomputation through
 * InitializationStateChanged. The constructor starts initialization without waiting for it, so the
 * state stays WorkNotConfigured until the queued work runs. Event handlers and the first
 * initialization queue their work on one executor, which is created with a limit of one.
 * RetryInitialization asks every service to try again and then refreshes the provider's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Environment;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.PromotableVpnProvider;
using NorveVia.Ksde.UI.Services.RequireInitialization;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class InitializationService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Services);

        public InitializationService(
            LocationsHolder locationsHolder,
            LocationsInfoProvider locationsInfoProvider,
            LicenseStateService licenseStateService,
            TrafficStateService trafficStateService,
            MultihopLocationsInfoProvider multihopLocationsInfoProvider,
            IVpnReadinessStateProvider vpnStateProvider,
            VpnReadinessStateEventsSubscription vpnStateChangeEventsSubscription,
            ProductEnvironment productEnvironment,
            VpnStatementProviderWrapper vpnStatementProviderWrapper,
            VpnProviderModeFacade vpnProviderModeFacade,
            PromotableVpnProviderService promotableVpnProviderService)
        {
            // These services are only checked for null and then placed into _services; they are
            // not kept in their own fields.
            locationsHolder.ArgumentIsNotNull(nameof(locationsHolder));
            locationsInfoProvider.ArgumentIsNotNull(nameof(locationsInfoProvider));
            licenseStateService.ArgumentIsNotNull(nameof(licenseStateService));
            trafficStateService.ArgumentIsNotNull(nameof(trafficStateService));
            multihopLocationsInfoProvider.ArgumentIsNotNull(nameof(multihopLocationsInfoProvider));
            vpnStateProvider.ArgumentIsNotNull(nameof(vpnStateProvider));
            vpnStateChangeEventsSubscription.ArgumentIsNotNull(nameof(vpnStateChangeEventsSubscription));
            vpnProviderModeFacade.ArgumentIsNotNull(nameof(vpnProviderModeFacade));
            promotableVpnProviderService.ArgumentIsNotNull(nameof(promotableVpnProviderService));

            _productEnvironment = productEnvironment.EnsureArgumentIsNotNull(nameof(productEnvironment));
            _vpnStatementProviderWrapper = vpnStatementProviderWrapper.EnsureArgumentIsNotNull(nameof(vpnStatementProviderWrapper));

            _vpnStateChangeEventsSubscription = vpnStateChangeEventsSubscription;

            _vpnStateProvider = vpnStateProvider;

            // This order is the order in which RetryInitialization calls TryInitialization.
            _services = new List<IRequireInitializationService>
            {
                locationsHolder,
                locationsInfoProvider,
                licenseStateService,
                trafficStateService,
                multihopLocationsInfoProvider,
                vpnProviderModeFacade,
                promotableVpnProviderService
            };

            // The returned Task is discarded, so the constructor returns before subscription and
            // the first state read have run.
            InitializeAsync();
        }

        /// <summary>
        /// True only when the cumulative state is exactly WorkConfigured; a failed state and a
        /// not-yet-configured state both give false.
        /// </summary>
        public bool IsInitialized => InitializationState == ReadinessState.WorkConfigured;

        public ReadinessState InitializationState
        {
            get => _cumulativeVpnState;
            // Raises the event on every assignment, even when the value is unchanged. In this
            // class, assignments happen inside executor work items.
            set 
            {
                _cumulativeVpnState = value;
                Tracer.TraceInformation($"GUI cumulative initialization state changed, state: {_cumulativeVpnState}");
                InitializationStateChanged(_cumulativeVpnState);
            }
        }

        /// <summary>
        /// The empty delegate lets the setter raise the event without a null check when nobody is
        /// subscribed.
        /// </summary>
        public event Action<ReadinessState> InitializationStateChanged = delegate { };

        /// <summary>
        /// Public callers run this on their own thread, outside the executor.
        /// </summary>
        public void RetryInitialization()
        {
            Tracer.TraceInformation("Retry initialization");

            foreach (var service in _services)
            {
                service.TryInitialization();
            }
            _vpnStateProvider.RefreshState();
        }

        private Task InitializeAsync()
        {
            return _limitedThreadPoolExecutor.ExecuteAsync(() =>
            {
                // Subscribing before the retry means InitializedChanged events raised during that
                // retry are not missed.
                SubscribeToEvents();
                RetryInitialization();

                // Reads the state directly rather than waiting for a change event, so there is a
                // starting value even if no event ever arrives.
                _serviceVpnState = _vpnStateProvider.GetState();
                Tracer.TraceInformation($"Initial service initialization state: {_serviceVpnState}");
                InitializationState = CalculateCumulativeState();
            });
        }

        private void SubscribeToEvents()
        {
            _vpnStateChangeEventsSubscription.OnReadinessStateChangedEvent += OnReadinessStateChangedEvent;
            foreach (var service in _services) service.InitializedChanged += OnInitializedChanged;
        }

        private void OnReadinessStateChangedEvent(ReadinessState newState)
        {
            _limitedThreadPoolExecutor.ExecuteAsync(() =>
            {
                // When the service reports WorkConfigured, the GUI services are asked to
                // initialize again before the new state is recomputed.
                if (newState == ReadinessState.WorkConfigured)
                {
                    RetryInitialization();
                }
                _serviceVpnState = newState;
                Tracer.TraceInformation($"Service initialization state changed, state: {_serviceVpnState}");
                InitializationState = CalculateCumulativeState();
            });
        }

        private void OnInitializedChanged(object sender, DataEventArgs<bool> eventArgs)
        {
            // The event's payload is ignored; the state is recomputed from every service's current
            // IsInitialized value.
            _limitedThreadPoolExecutor.ExecuteAsync(() => InitializationState = CalculateCumulativeState());
        }

        /// <summary>
        /// Applies its rules in order. A failed or Deprecated service state wins first, then any
        /// uninitialized GUI service, and otherwise the service state passes through. For example,
        /// Deprecated gives ConnectivityAuthenticationFailed whatever the services report.
        /// WorkConfigured with one service not initialized gives WorkNotConfigured. WorkConfigured
        /// with every service initialized gives WorkConfigured.
        /// </summary>
        private ReadinessState CalculateCumulativeState()
        {
            var vpnState = _serviceVpnState;
            if (vpnState.In(ReadinessState.ConnectivityAuthenticationFailed, ReadinessState.Deprecated))
            {
                Tracer.TraceWarning(
                    $"Service Vpn State is {vpnState}. Return {ReadinessState.ConnectivityAuthenticationFailed}.");
                return ReadinessState.ConnectivityAuthenticationFailed;
            }

            if (_services.Any(s => !s.IsInitialized))
            {
                Tracer.TraceWarning("Some GUI services not initialized yet");
                return ReadinessState.WorkNotConfigured;
            }

            Tracer.TraceWarning($"All GUI services are initialized. Return {vpnState}.");
            return vpnState;
        }

        private readonly IVpnReadinessStateProvider _vpnStateProvider;
        private readonly List<IRequireInitializationService> _services;
        private readonly VpnReadinessStateEventsSubscription _vpnStateChangeEventsSubscription;
        private readonly ProductEnvironment _productEnvironment;
        private readonly VpnStatementProviderWrapper _vpnStatementProviderWrapper;
        /// <summary>
        /// Both states start as WorkNotConfigured, so IsInitialized is false until the first
        /// recomputation says otherwise.
        /// </summary>
        private ReadinessState _serviceVpnState = ReadinessState.WorkNotConfigured;
        private ReadinessState _cumulativeVpnState = ReadinessState.WorkNotConfigured;
        
        /// <summary>
        /// Created with a limit of 1. The first initialization and every event-driven recomputation
        /// are queued through it.
        /// </summary>
        private readonly LimitedThreadPoolExecutor _limitedThreadPoolExecutor = new(1);
    }
}
