using System.Collections.ObjectModel;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Visuals.LockableExtensions;

/// <summary>
/// Represents a base view-model class which checks if the visual corresponded to the specified
/// dependency property can be changed or manipulated by the user, depending on if it has been locked by a policy property.
/// </summary>
public abstract class BasePolicyViewModel : BaseViewModel
{
    /// <summary>
    /// This starts empty, so every mapped property reads as enabled until UpdateLockedProperties
    /// first runs.
    /// </summary>
    private ReadOnlyCollection<string> _lockedProperties = new([]);

    /// <summary>
    /// Initializes a new instance of the <see cref="BasePolicyViewModel"/> class.
    /// </summary>
    /// <param name="map"> The map to link properties dependency and properties locking.
    /// key - dependencyLockProperty;
    /// value - property to lock.
    /// </param>
    protected BasePolicyViewModel(IDictionary<string, string> map) : this(map, CoreTraceComponents.Settings)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BasePolicyViewModel"/> class.
    /// </summary>
    /// <param name="map"> The map to link properties dependency and properties locking.
    /// key - dependencyLockProperty;
    /// value - property to lock.
    /// </param>
    /// <param name="componentTracer">The tracer component name.</param>
    protected BasePolicyViewModel(IDictionary<string, string> map, string componentTracer) : base(componentTracer) =>
        _lockedMap = map;

    /// <summary>
    /// Indexer that returns 'IsEnabled' property that determines whether or not the property dependencyLock can be changed by the user.
    /// </summary>
    /// <param name="key">Dependency lock property.</param>
    [System.Runtime.CompilerServices.IndexerName("IsEnabledProperty")]
    public bool this[string key]
    {
        get
        {
            // The map key is the property being asked about, and the value is the lock it depends
            // on. With { "Host" → "HostLocked" }, this["Host"] is false once
            // CollectLockedProperties adds "HostLocked". Unmapped keys are always true.
            if (_lockedMap.TryGetValue(key, out string? lockKey))
            {
                return !LockedProperties.Contains(lockKey);
            }

            return true;
        }
    }

    /// <summary>
    /// Collects all fields that locked other fields.
    /// </summary>
    protected virtual void CollectLockedProperties(List<string> lockedProperties)
    {
    }

    /// <summary>
    /// Method must be called from derived class after corresponding field is changed.
    /// </summary>
    protected void UpdateLockedProperties()
    {
        var lockedProperties = new List<string>();
        CollectLockedProperties(lockedProperties);
        // A new collection replaces the old one instead of mutating it, so the setter raises the
        // change on every call, even when the list is unchanged.
        LockedProperties = new ReadOnlyCollection<string>(lockedProperties);
    }

    /// <summary>
    /// Gets or sets the locked properties.
    /// </summary>
    private ReadOnlyCollection<string> LockedProperties
    {
        get => _lockedProperties;
        set
        {
            _lockedProperties = value;
            // The "[]" suffix, matching the IndexerName "IsEnabledProperty", tells WPF that every
            // indexer binding must re-read.
            RaisePropertyChanged("IsEnabledProperty[]");
        }
    }

    /// <summary>
    /// Map to keep information about connect dependencyLock property
    /// and it locked property.
    /// </summary>
    protected IDictionary<string, string> _lockedMap;
}
