/*
 * Keeps the last computed compromised-accounts tile status and pushes changes to subscribers of
 * CompromisedAccountTileStatusChangedEvent. The first subscriber starts listening to the feature,
 * the settings and the storage events, and removing the last one stops it. Every source event
 * recomputes the status through the calculator, and subscribers are called only when the new value
 * differs from the cached one. With no subscribers, GetCurrentState computes a fresh value instead
 * of trusting the cache. Derived classes pass a feature id, a settings accessor and a factory that
 * builds the matching calculator from those settings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using NorveVia.Kis.UI.PremiumServices.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.PremiumServices.ViewModel;

namespace NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator;

/// <summary>
/// Calculates the tile status for Compromised Accounts tile.
/// </summary>
[SuppressMessage("ReSharper", "AssignmentIsFullyDiscarded")]
public abstract partial class CompromisedAccountsStateService : BaseLogic
{
    /// <summary>
    /// Held as an int so Interlocked.Exchange can swap it. It is kept current only while at least
    /// one subscriber is attached.
    /// </summary>
    private int _currentCachedState;

    /// <summary>
    /// Serialises add and remove, so starting and stopping monitoring never interleave for the same
    /// instance.
    /// </summary>
    private readonly object _lock = new ();
    private readonly FeatureId _compromisedAccountsFeatureId;
    private readonly NorveVia.Platform.UI.Shell.Services.ProductFeatures.IProductFeature _compromisedAccountsFeature;
    private readonly NorveVia.UI.Framework.Eka.Optional.Option<NorveVia.UI.Platform.Services.Settings.TaskManager2.MonitoringTaskSettingsBase<NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase.TaskSettings>> _compromisedAccountsSettings;
    private readonly NorveVia.UI.Framework.Eka.Optional.Option<DetectedCompromisedAccountsStorageEventsSubscription> _compromisedAccountsStorageEventsSubscription;
    private readonly NorveVia.UI.Framework.Eka.Optional.Option<CompromisedAccountsStateCalculator> _compromisedAccountsStateCalculator;

    /// <summary>
    /// Event is raised when compromised accounts tile status is changed.
    /// </summary>
    public event Action<CompromisedAccountTileStatus> CompromisedAccountTileStatusChangedEvent
    {
        add
        {
            lock (_lock)
            {
                // Only the first subscriber starts monitoring. This first call only primes the
                // cache, because StateChanged is still null and no notification can be raised.
                if (StateChanged == null)
                {
                    UpdateStateCache();

                    StateChanged = value;

                    _compromisedAccountsFeature.AddHandled(OnFeatureStateChanged);

                    _compromisedAccountsSettings.Do(settings => settings.Changed += OnSettingsChanged);
                    _compromisedAccountsStorageEventsSubscription.Do(s => s.OnStorageChangedEvent += OnStorageChangedEvent);

                    Tracer.TraceInformation("Start monitoring changes");

                    // A second recalculation after hooking the sources catches any change made
                    // between the first call and the subscriptions. StateChanged is now set, so
                    // such a change reaches the new subscriber.
                    UpdateStateCache();
                }
                else
                {
                    // Later subscribers are only appended and get no initial value. They need
                    // GetCurrentState to learn the current status.
                    StateChanged += value;

                    Tracer.TraceInformation("Changes monitoring already active");
                }
            }
        }
        remove
        {
            lock (_lock)
            {
                StateChanged -= value;

                // After the last handler is removed, all three sources are unhooked, so the cache
                // stops updating until someone subscribes again.
                if (StateChanged == null)
                {
                    _compromisedAccountsFeature.RemoveHandled(OnFeatureStateChanged);

                    _compromisedAccountsSettings.Do(settings => settings.Changed -= OnSettingsChanged);
                    _compromisedAccountsStorageEventsSubscription.Do(s => s.OnStorageChangedEvent -= OnStorageChangedEvent);

                    Tracer.TraceInformation("Stop monitoring changes");
                }
            }
        }
    }

    /// <summary>
    /// Returns the tile status for Compromised Accounts tile.
    /// </summary>
    public CompromisedAccountTileStatus GetCurrentState() => StateChanged == null ? CalculateState() : (CompromisedAccountTileStatus)_currentCachedState;

    /// <summary>
    /// The feature, settings and storage handlers all funnel into UpdateStateCache and ignore their
    /// event arguments.
    /// </summary>
    private void OnFeatureStateChanged(object sender, EventArgs e)
    {
        Tracer.TraceInformation($"The {_compromisedAccountsFeatureId} feature was changed.");
        UpdateStateCache();
    }

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        Tracer.TraceInformation($"The {_compromisedAccountsFeatureId} settings were changed.");
        UpdateStateCache();
    }

    /// <summary>
    /// The new items and the added breach count are not used here. The calculator reads storage
    /// again itself.
    /// </summary>
    private void OnStorageChangedEvent(System.Collections.Generic.IList<DetectedCompromisedAccountData> newData, long addedBreachesCount)
    {
        Tracer.TraceInformation("The DetectedCompromisedAccountData data were changed.");
        UpdateStateCache();
    }

    /// <summary>
    /// Private backing delegate that the public event's add and remove accessors wrap, so they can
    /// start and stop monitoring around it.
    /// </summary>
    private event Action<CompromisedAccountTileStatus> StateChanged;

    private CompromisedAccountTileStatus UpdateStateCache()
    {
        // Exchange stores the new value and returns the old one in one atomic step. If the cache
        // holds 3 and the new status is 3, nothing is raised. If the new status is 5, the cache
        // becomes 5 and, because 3 differs, subscribers are notified.
        int state = (int)CalculateState();
        if (state != Interlocked.Exchange(ref _currentCachedState, state))
        {
            Tracer.TraceInformation($"{nameof(CompromisedAccountTileStatus)} updated: {(CompromisedAccountsState)state}");

            //  Warning! A state change event may occur while adding the handler again, so the new subscriber may miss it.
            var stateChanged = StateChanged;
            if (stateChanged != null)
            {
                ReportStateChanged(state, stateChanged);
            }
        }

        return (CompromisedAccountTileStatus)state;
    }

    /// <summary>
    /// If the lifted calculator result is null, the status falls back to NotAvailable.
    /// </summary>
    private CompromisedAccountTileStatus CalculateState() => _compromisedAccountsStateCalculator.LiftToNullable(stateCalculator => stateCalculator.Calculate()) ?? CompromisedAccountTileStatus.NotAvailable;

    private void ReportStateChanged(int currentState, Action<CompromisedAccountTileStatus> stateChangedHandler)
    {
        // Checks that the int maps to a defined status before it is cast back and handed to
        // subscribers.
        Guard.Assert(Enum.IsDefined(typeof(CompromisedAccountTileStatus), currentState));

        Tracer.TraceMethodCall(nameof(ReportStateChanged));
        // Subscribers run synchronously, on whatever thread triggered the recalculation.
        stateChangedHandler((CompromisedAccountTileStatus)currentState);
    }
}

/// <summary>
/// Calculates the tile status for Compromised Bank Cards tile.
/// </summary>
public sealed class CompromisedBankCardsStateService : CompromisedAccountsStateService
{
    /// <summary>
    /// Creates a new instance of <see cref="CompromisedBankCardsStateService"/> class.
    /// </summary>
    public CompromisedBankCardsStateService(
        ProductType productType,
        IProductFeaturesProvider productFeaturesProvider,
        Func<DetectedCompromisedAccountsStorageEventsSubscription> compromisedAccountsStorageEventsSubscriptionProvider,
        ISettingsManager settingsManager,
        IUnityContainer unityContainer) :
        base(
            productType,
            productFeaturesProvider,
            compromisedAccountsStorageEventsSubscriptionProvider,
            FeatureId.CompromisedAccountsBankCard,
            () => Guard.EnsureArgumentIsNotNull(settingsManager).CompromisedBankCardSettings,
            settings => unityContainer.Resolve<CompromisedBankCardsStateCalculator>(
                new DependencyOverride(new Lazy<NorveVia.UI.Platform.Services.Settings.TaskManager2.MonitoringTaskSettingsBase<NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase.TaskSettings>>(() => settings))))
    {
    }
}

/// <summary>
/// Calculates the tile status for Compromised Phone Numbers tile.
/// </summary>
public sealed class CompromisedPhoneNumbersStateService : CompromisedAccountsStateService
{
    /// <summary>
    /// Creates a new instance of <see cref="CompromisedPhoneNumbersStateService"/> class.
    /// </summary>
    public CompromisedPhoneNumbersStateService(
        ProductType productType,
        IProductFeaturesProvider productFeaturesProvider,
        Func<DetectedCompromisedAccountsStorageEventsSubscription> compromisedAccountsStorageEventsSubscriptionProvider,
        ISettingsManager settingsManager,
        IUnityContainer unityContainer) :
        base(
            productType,
            productFeaturesProvider,
            compromisedAccountsStorageEventsSubscriptionProvider,
            FeatureId.CompromisedPhoneNumber,
            () => Guard.EnsureArgumentIsNotNull(settingsManager).CompromisedPhoneNumbersSettings,
            settings => unityContainer.Resolve<CompromisedPhoneNumbersStateCalculator>(
                new DependencyOverride(new Lazy<NorveVia.UI.Platform.Services.Settings.TaskManager2.MonitoringTaskSettingsBase<NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase.TaskSettings>>(() => settings))))
    {
    }
}
