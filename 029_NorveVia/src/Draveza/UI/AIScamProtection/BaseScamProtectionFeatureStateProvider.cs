/*
 * Base class for per-feature state providers. Derived classes report whether their feature is
 * available and how it maps to a ScamProtectionFeatureState, and this class turns those into a
 * cached State. The cache is a Lazy that is thrown away whenever the protection level changes or a
 * derived class calls RaiseScamProtectionFeatureStateChangedEvent. Subscribers are then notified
 * and compute State afresh on their next read. Dispose detaches from the protection-level provider
 * and lets derived classes detach their own handlers through OnDisposed.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.AIScamProtection;

namespace NorveVia.Kis.UI.AIScamProtection;

public abstract class BaseScamProtectionFeatureStateProvider : IDisposable
{
    protected readonly ComponentTracer Tracer;
    private bool _disposedValue;
    /// <summary>
    /// Not readonly because it is replaced on every invalidation, and State reads whichever
    /// instance is current.
    /// </summary>
    private Lazy<ScamProtectionFeatureState> _stateProvider;
    private readonly IProtectionLevelProvider _protectionLevelProvider;

    protected abstract bool IsFeatureAvailable();

    protected abstract ScamProtectionFeatureState GetFeatureState();

    protected BaseScamProtectionFeatureStateProvider(
        IProtectionLevelProvider protectionLevelProvider,
        ScamProtectionFeatureType scamProtectionFeatureType)
    {
        Guard.ArgumentIsNotNull(protectionLevelProvider, nameof (protectionLevelProvider));
        this.FeatureType = scamProtectionFeatureType;
        this.Tracer = ComponentTracer.Get("ScamProtection", this);
        this._protectionLevelProvider = protectionLevelProvider;
        this._protectionLevelProvider.ProtectionLevelChanged += new EventHandler(this.OnProtectionLevelChanged);
        // Only the Lazy is created here, so the abstract overrides do not run yet; derived
        // constructors finish setting their fields before the first State read evaluates them.
        this._stateProvider = this.GetScamProtectionFeatureStateProvider();
        this.Tracer.TraceInformation(".ctor");
    }

    private Lazy<ScamProtectionFeatureState> GetScamProtectionFeatureStateProvider() => new (() =>
    {
        ScamProtectionFeatureState state = ScamProtectionFeatureState.NotApplicable;
        // Availability is checked first, so an unavailable feature is NotApplicable even in
        // limited mode. A limited protection level overrides whatever the derived class would
        // report.
        if (this.IsFeatureAvailable())
            state = this._protectionLevelProvider.IsInLimitedState ? ScamProtectionFeatureState.Resricted : this.GetFeatureState();
        this.Tracer.TraceInformation($"Feature state: {(object) state}");
        return state;
    });

    private void OnProtectionLevelChanged(
        object sender,
        EventArgs e)
    {
        this.Tracer.TraceMethodCall("OnProtectionLevelChanged");
        this.RaiseScamProtectionFeatureStateChangedEvent();
    }

    protected void RaiseScamProtectionFeatureStateChangedEvent()
    {
        // The cache is replaced before subscribers are invoked, so a handler that reads State sees
        // the recomputed value.
        this._stateProvider = this.GetScamProtectionFeatureStateProvider();
        this.Tracer.TraceInformation("Raise ScamProtectionFeatureStateChanged event.");
        this.ScamProtectionFeatureStateChanged?.Invoke();
    }

    protected virtual void OnDisposed()
    {
    }

    public event Action? ScamProtectionFeatureStateChanged;

    public ScamProtectionFeatureType FeatureType { get; }

    public ScamProtectionFeatureState State => this._stateProvider.Value;

    public void Dispose()
    {
        // Repeated calls return here, so handlers are detached and OnDisposed runs at most once.
        if (this._disposedValue)
            return;
        this.Tracer.TraceInformation("Disposing service");
        this._protectionLevelProvider.ProtectionLevelChanged -= new EventHandler(this.OnProtectionLevelChanged);
        this.OnDisposed();
        this._disposedValue = true;
    }
}
