/*
 * Base for features backed by a product protection component. It tracks one component's
 * ComponentStatus from ProtectionComponentInfoProvider, maps the raw status to a
 * ProtectionComponentExtendedState, and maps that to the feature state. The constructor reads the
 * current status and subscribes to status changes. The handler ignores other components, stores
 * the new status and assigns ExtendedState, which raises the base change event only when the
 * stored value differs. Availability is taken from the raw status, while the feature state comes
 * from the extended state. OnDisposed detaches the handler.
 */
using System;
using System.Threading;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.AIScamProtection;

namespace NorveVia.Kis.UI.AIScamProtection;

public abstract class ProtectionComponentStateProvider : BaseScamProtectionFeatureStateProvider
{
    private ComponentStatus _protectionComponentStatus;
    private readonly ProtectionComponentType _protectionComponentType;
    private readonly ProtectionComponentInfoProvider _protectionComponentInfoProvider;
    /// <summary>
    /// Held as an int so Interlocked can update it; -1 means no extended state has been stored yet,
    /// which the constructor's compare-exchange relies on.
    /// </summary>
    private int _currentExtendedState = -1;

    protected ProtectionComponentStateProvider(
        ScamProtectionFeatureType scamProtectionFeatureType,
        ProtectionComponentType componentType,
        ProtectionComponentInfoProvider protectionComponentInfoProvider,
        IProtectionLevelProvider protectionLevelProvider)
        : base(protectionLevelProvider, scamProtectionFeatureType)
    {
        this._protectionComponentInfoProvider = Guard.EnsureArgumentIsNotNull(protectionComponentInfoProvider, nameof (protectionComponentInfoProvider));
        this._protectionComponentType = componentType;
        this._protectionComponentStatus = this._protectionComponentInfoProvider.GetComponentStatus(this._protectionComponentType);
        this._protectionComponentInfoProvider.OnComponentStatusChanged += new Action<ProtectionComponentType, FeatureId, ComponentStatus>(this.OnComponentStatusChanged);
        ProtectionComponentExtendedState state = ProtectionComponentStateProvider.CalculateState(this._protectionComponentStatus.Status);
        // Set directly rather than through ExtendedState so the constructor raises no change
        // event, and only over the -1 marker, so a state the handler already stored is kept; the
        // value is traced only when the marker was replaced.
        if (Interlocked.CompareExchange(ref this._currentExtendedState, (int) state, -1) >= 0)
            return;
        this.Tracer.TraceInformation($"ExtendedState: {(object) state}");
    }

    public ProtectionComponentExtendedState ExtendedState
    {
        get => (ProtectionComponentExtendedState) this._currentExtendedState;
        private set
        {
            // Exchange stores the new value and returns the old one, so an unchanged state returns
            // early: Running followed by Running does nothing, whereas Running followed by Blocked
            // traces and raises the change event.
            if (Interlocked.Exchange(ref this._currentExtendedState, (int) value) == (int) value)
                return;
            this.Tracer.TraceInformation($"New ExtendedState: {(object) value}");
            this.RaiseScamProtectionFeatureStateChangedEvent();
        }
    }
    /// <summary>
    /// Several component problems collapse to one feature state: for example Stopped, Malfunction
    /// and Initializing all become ActionRequired. The base reaches this only when the feature is
    /// available and the protection level is not limited.
    /// </summary>
    protected override ScamProtectionFeatureState GetFeatureState() => this.ExtendedState switch
    {
        ProtectionComponentExtendedState.Blocked => ScamProtectionFeatureState.Blocked,
        ProtectionComponentExtendedState.Stopped or ProtectionComponentExtendedState.Malfunction or ProtectionComponentExtendedState.Initializing => 
          ScamProtectionFeatureState.ActionRequired,
        ProtectionComponentExtendedState.Running => ScamProtectionFeatureState.Completed,
        _ => ScamProtectionFeatureState.NotApplicable
    };

    /// <summary>
    /// This uses the full stored status rather than the extended state, so a component can count as
    /// available while its extended state maps to NotApplicable.
    /// </summary>
    protected override bool IsFeatureAvailable() => FeatureExtensions.StatusToIsAvailable(this._protectionComponentStatus);

    protected override void OnDisposed() => this._protectionComponentInfoProvider.OnComponentStatusChanged -= new Action<ProtectionComponentType, FeatureId, ComponentStatus>(this.OnComponentStatusChanged);

    private void OnComponentStatusChanged(
        ProtectionComponentType protectionComponent,
        FeatureId feature,
        ComponentStatus status)
    {
        // The info provider reports changes for every component type, so events for other
        // components are dropped here.
        if (protectionComponent != this._protectionComponentType)
            return;
        // The status must be stored before ExtendedState is assigned, because the event raised by
        // that setter makes subscribers re-read State, and IsFeatureAvailable then reads this
        // field.
        this._protectionComponentStatus = status;
        this.ExtendedState = ProtectionComponentStateProvider.CalculateState(this._protectionComponentStatus.Status);
    }

    private static ProtectionComponentExtendedState CalculateState(
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.Status componentStatus)
    {
        // Each of the three SRR values counts as Running, and any status not listed maps to
        // NotApplicable, which GetFeatureState turns into
        // ScamProtectionFeatureState.NotApplicable.
        switch (componentStatus)
        {
            case NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.Status.Floppy:
                return ProtectionComponentExtendedState.Stopped;
            case NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.Status.Uploading:
                return ProtectionComponentExtendedState.Initializing;
            case NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.Status.HardDisk:
                return ProtectionComponentExtendedState.Malfunction;
            case NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.Status.Blocked:
                return ProtectionComponentExtendedState.Blocked;
            case NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.Status.SRR_ENABLED:
            case NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.Status.SRR_DISABLED:
            case NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.Status.SRR_OUTOFDATE:
                return ProtectionComponentExtendedState.Running;
            default:
                return ProtectionComponentExtendedState.NotApplicable;
        }
    }
}
