/*
 * Keeps a cached compromised-accounts state and raises a change event only when a recalculation
 * gives a different value. The constructor decides, from the product type and three product
 * features, whether settings changes and storage changes are watched at all, and then computes the
 * first cached state. The public event's accessors attach every source handler when the first
 * subscriber arrives and detach them all when the last one leaves. Each source handler funnels
 * into UpdateStateCache, which recalculates under the lock and notifies subscribers on a change.
 * GetCurrentState trusts the cache only while someone is subscribed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorveVia.Kis.BL.CompromisedAccounts;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.CompromisedAccounts;

public sealed class CompromisedAccountsStatesService
{
    /// <summary>
    /// Holds None when the core feature is unavailable, when promo is hidden for lack of the full
    /// feature, or when manual check is available and not blocked; with None, settings changes
    /// never trigger a recalculation.
    /// </summary>
    private readonly Option<CompromisedAccountsSettings> _compromisedAccountsSettings;
    private readonly Option<DetectedCompromisedAccountsStorageEventsSubscription>
        _compromisedAccountsStorageEventsSubscription;
    private readonly IProductFeature _compromisedAccountsCoreFeature;
    private readonly IProductFeature _compromisedAccountsFullFeature;
    private readonly IProductFeature _compromisedAccountsManualCheckFeature;
    private readonly CompromisedAccountsStatesCalculator _compromisedAccountsStatesCalculator;
    private readonly object _lock = new();
    private readonly ComponentTracer _tracer;
    /// <summary>
    /// Kept as an int rather than the enum so that Interlocked.Exchange can swap it; it always
    /// holds a value cast from CompromisedAccountsState.
    /// </summary>
    private int _currentCachedState;

    public CompromisedAccountsStatesService(
        ProductType productType,
        IProductFeaturesProvider productFeaturesProvider, 
        ISettingsManager settingsManager,
        Func<DetectedCompromisedAccountsStorageEventsSubscription> compromisedAccountsStorageEventsSubscriptionProvider,
        CompromisedAccountsStatesCalculator compomisedAccountsStatesCalculator)
    {
        Guard.ArgumentIsNotNull(productFeaturesProvider);
        Guard.ArgumentIsNotNull(settingsManager);
        Guard.ArgumentIsNotNull(compromisedAccountsStorageEventsSubscriptionProvider);
        Guard.ArgumentIsNotNull(compomisedAccountsStatesCalculator);
        
        _tracer = ComponentTracer.Get("CompromisedAccounts", this);
        _compromisedAccountsStatesCalculator = compomisedAccountsStatesCalculator;
        _compromisedAccountsCoreFeature = productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccounts);
        _compromisedAccountsFullFeature = productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccountsFull);
        _compromisedAccountsManualCheckFeature = productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccountsManualCheck);
        // True only when the product hides promo functionality and the full feature is also
        // unavailable; a product that hides promo but has the full feature still watches settings.
        var hidePromoBecauseNoLicense = productType.ShouldHidePromoFunctionality() && !_compromisedAccountsFullFeature.IsAvailable;
        var daldarioPasswordManagerEnabled = _compromisedAccountsManualCheckFeature.IsAvailableAndNotBlocked();
        _compromisedAccountsSettings = _compromisedAccountsCoreFeature.IsAvailable && !hidePromoBecauseNoLicense && !daldarioPasswordManagerEnabled
            ? Option.Some(settingsManager.CompromisedAccountsSettings)
            : Option<CompromisedAccountsSettings>.None;
        // For ZENNONIX products there is no storage subscription, so storage changes never update the
        // state.
        _compromisedAccountsStorageEventsSubscription = !productType.IsZennonix()
            ? Option.Some(compromisedAccountsStorageEventsSubscriptionProvider())
            : Option<DetectedCompromisedAccountsStorageEventsSubscription>.None;
        // Fills the cache at construction, but nothing keeps it current until the first subscriber
        // attaches the handlers.
        _currentCachedState = CalculateState();
    }

    public event Action<CompromisedAccountsState> CompromisedAccountsStateChangedEvent
    {
        add
        {
            lock (_lock)
            {
                if (StateChanged == null)
                {
                    // While nobody is subscribed the cache is not kept up to date,
                    // so refresh it before the first subscriber is added.
                    UpdateStateCache();
                    // Plain assignment is enough here because StateChanged is known to be null
                    // inside this branch.
                    StateChanged = value;

                    _compromisedAccountsCoreFeature.AddHandled(OnCoreFeatureStateChanged);
                    _compromisedAccountsFullFeature.AddHandled(OnFullFeatureStateChanged);
                    _compromisedAccountsManualCheckFeature.AddHandled(OnManualCheckFeatureStateChanged);
                    _compromisedAccountsSettings.Do(s => s.Changed += OnSettingsChanged);
                    _compromisedAccountsStorageEventsSubscription.Do(s => s.OnStorageChangedEvent += OnStorageChangedEvent);
                    _tracer.TraceInformation("Start monitoring changes");

                    // Runs again now that the subscriber is stored, so a state that differs from
                    // the one cached just above is reported to it instead of being silently
                    // absorbed.
                    UpdateStateCache();
                }
                else
                {
                    StateChanged += value;
                    _tracer.TraceInformation("Changes monitoring already active");
                }
            }
        }

        remove
        {
            lock (_lock)
            {
                StateChanged -= value;
                // Only when the last subscriber is gone are the sources detached; from then on the
                // cache goes stale, which is why GetCurrentState stops using it.
                if (StateChanged == null)
                {
                    _compromisedAccountsCoreFeature.RemoveHandled(OnCoreFeatureStateChanged);
                    _compromisedAccountsFullFeature.RemoveHandled(OnFullFeatureStateChanged);
                    _compromisedAccountsManualCheckFeature.RemoveHandled(OnManualCheckFeatureStateChanged);
                    _compromisedAccountsSettings.Do(s => s.Changed -= OnSettingsChanged);
                    _compromisedAccountsStorageEventsSubscription.Do(s => s.OnStorageChangedEvent -= OnStorageChangedEvent);
                    _tracer.TraceInformation("Stop monitoring changes");
                }
            }
        }
    }

    private event Action<CompromisedAccountsState>? StateChanged;

    public CompromisedAccountsState GetCurrentState()
    {
        // With no subscribers the handlers are detached and the cache may be outdated, so the
        // calculator is asked directly; with subscribers the cached value is returned without a
        // recalculation.
        return StateChanged == null ? _compromisedAccountsStatesCalculator.CalculateState() : (CompromisedAccountsState)_currentCachedState;
    }

    private void OnCoreFeatureStateChanged(object? sender, EventArgs e)
    {
        _tracer.TraceInformation($"The {FeatureId.CompromisedAccounts} feature was changed.");
        UpdateStateCache();
    }

    private void OnFullFeatureStateChanged(object? sender, EventArgs e)
    {
        _tracer.TraceInformation($"The {FeatureId.CompromisedAccountsFull} feature was changed.");
        UpdateStateCache();
    }

    private void OnManualCheckFeatureStateChanged(object? sender, EventArgs e)
    {
        _tracer.TraceInformation($"The {FeatureId.CompromisedAccountsManualCheck} feature was changed.");
        UpdateStateCache();
    }

    private void OnSettingsChanged(object? sender, EventArgs e)
    {
        _tracer.TraceInformation("The CompromisedAccountsSettings settings were changed.");
        UpdateStateCache();
    }

    /// <summary>
    /// The new data and breach count are ignored; any storage change simply triggers a full
    /// recalculation.
    /// </summary>
    private void OnStorageChangedEvent(IList<DetectedCompromisedAccountData> newData, long addedBreachesCount)
    {
        _tracer.TraceInformation("The DetectedCompromisedAccountData data were changed.");
        UpdateStateCache();
    }
    
    /// <summary>
    /// Handlers can call this from any thread. The calculation, exchange and notification run
    /// under the lock, so only the caller that actually changes the stored value raises the
    /// event for that change, in the order the states were calculated.
    /// </summary>
    private CompromisedAccountsState UpdateStateCache()
    {
        lock (_lock)
        {
            var currentState = CalculateState();
            // Exchange returns the old value, so the comparison uses what was cached before this
            // call: cached 1 and calculated 1 raises nothing, while cached 1 and calculated 2
            // stores 2 and raises the event with 2.
            var previousCachedState = Interlocked.Exchange(ref _currentCachedState, currentState);
            if (previousCachedState != currentState)
            {
                _tracer.TraceInformation($"CompromisedAccountsState updated: {(CompromisedAccountsState)currentState}");
                // Subscribers run while the lock is still held, so another thread subscribing,
                // unsubscribing or updating waits until they return.
                var handler = StateChanged;
                if (handler is not null)
                {
                    ReportStateChanged(currentState, handler);
                }
            }

            // Returns the freshly calculated state whether or not it differed from the cache.
            return (CompromisedAccountsState)currentState;
        }
    }

    private int CalculateState()
    {
        return (int)_compromisedAccountsStatesCalculator.CalculateState();
    }
    
    private void ReportStateChanged(int currentState, Action<CompromisedAccountsState> stateChangedHandler)
    {
        // Checks that the cached int names a defined enum member before it is cast and passed to
        // subscribers.
        Guard.Assert(Enum.IsDefined(typeof(CompromisedAccountsState), currentState));

        _tracer.TraceMethodCall("ReportStateChanged");
        
        stateChangedHandler((CompromisedAccountsState)currentState);
    }
}
