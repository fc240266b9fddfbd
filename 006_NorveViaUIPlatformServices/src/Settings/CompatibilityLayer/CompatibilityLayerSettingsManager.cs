using System;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Settings.CompatibilityLayer
{

/// <summary>
/// The compatibility layer's settings, read and applied through the native adapter; change events
/// come from the native events subscription and go to the subscribers of that settings id.
/// </summary>
public sealed class CompatibilityLayerSettingsManager : ICompatibilityLayerSettingsManager, ICompatibilityTaskSettingsManager
{
    private readonly ICompatibleSettingsAdapter _adapter;
    private readonly CompatibleSettingsEventsSubscription _events;

    public CompatibilityLayerSettingsManager(ICompatibleSettingsAdapter adapter, CompatibleSettingsEventsSubscription events)
    {
        _adapter = Guard.EnsureArgumentIsNotNull(adapter);
        _events = Guard.EnsureArgumentIsNotNull(events);
    }

    public IEventsSubscription SubscribeOnSettingsChanged(CompatibleSettingsId id, Action onSettingsChanged)
    {
        Guard.ArgumentIsNotNull(onSettingsChanged);
        return new Subscription(_events, id, onSettingsChanged);
    }

    public ResultCode GetSettings(CompatibleSettingsId id, out EkaStruct settings) => _adapter.GetSettings((uint)id, out settings);

    public ResultCode GetLevelBySettings(EkaStruct settings, out SettingsLevel level) => _adapter.GetLevelBySettings(settings, out level);

    public ResultCode GetSettingsByLevel(CompatibleSettingsId id, SettingsLevel level, out EkaStruct settings) =>
        _adapter.GetSettingsByLevel((uint)id, level, out settings);

    /// <summary>
    /// The adapter takes the settings alone: the struct itself says which settings it holds.
    /// </summary>
    public ResultCode ApplySettings(CompatibleSettingsId id, EkaStruct settings) => _adapter.ApplyUnlockedSettings(settings);

    /// <summary>
    /// The adapter names a task by string: the settings id's name. The struct id the caller expects
    /// is the one the adapter gives for that task.
    /// </summary>
    public ResultCode GetTaskSettings(CompatibleSettingsId id, uint serId, out EkaStruct settings) =>
        _adapter.GetTaskSettings(id.ToString(), out settings);

    public ResultCode ApplyTaskSettings(CompatibleSettingsId id, EkaStruct settings) => _adapter.ApplyTaskSettings(id.ToString(), settings);

    /// <summary>
    /// One subscriber's handler on the native change events, called for its own settings id only.
    /// </summary>
    private sealed class Subscription : IEventsSubscription
    {
        private readonly CompatibleSettingsEvents _events;
        private readonly CompatibleSettingsId _id;
        private readonly Action _onSettingsChanged;
        private int _suppressed;

        public Subscription(CompatibleSettingsEvents events, CompatibleSettingsId id, Action onSettingsChanged)
        {
            _events = events;
            _id = id;
            _onSettingsChanged = onSettingsChanged;
            _events.OnChangedEvent += OnChanged;
        }

        public IDisposable SuppressEvents()
        {
            Interlocked.Increment(ref _suppressed);
            return new Resumer(this);
        }

        public void Dispose() => _events.OnChangedEvent -= OnChanged;

        private void OnChanged(uint id)
        {
            if (id == (uint)_id && Volatile.Read(ref _suppressed) == 0)
                _onSettingsChanged();
        }

        private sealed class Resumer : IDisposable
        {
            private Subscription _subscription;

            public Resumer(Subscription subscription) => _subscription = subscription;

            public void Dispose()
            {
                var subscription = Interlocked.Exchange(ref _subscription, null);
                if (subscription != null)
                    Interlocked.Decrement(ref subscription._suppressed);
            }
        }
    }
}

} // NorveVia.UI.Platform.Services.Settings.CompatibilityLayer
