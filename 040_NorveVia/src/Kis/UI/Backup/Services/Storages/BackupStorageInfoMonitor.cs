/*
 * Refreshes size information for registered backup storages on the base class's shared tick, while
 * each storage type keeps its own refresh interval. On every tick, a storage is refreshed only if
 * the timer for its type is due. Afterwards every due timer records that tick's time. Local and
 * remote types take their intervals from separate time settings. A time-settings change updates
 * both the base tick and each per-type interval without clearing last-update times.
 */
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.Kis.UI.Backup.Services.Storages;

public sealed class BackupStorageInfoMonitor : BaseEntityStateMonitor<Models.Storages.Storage>
{
    /// <summary>
    /// Tracks when one storage type was last refreshed; it never fires on its own and is only
    /// polled on each base tick.
    /// </summary>
    private sealed class StorageUpdateTimer
    {
        private DateTime _lastUpdateTime;

        public StorageUpdateTimer(TimeSpan interval)
        {
            Interval = interval;
            // MinValue makes the type due on its first check, since MinValue plus any normal
            // interval lies far before the current time.
            _lastUpdateTime = DateTime.MinValue;
        }

        public TimeSpan Interval { get; set; }

        /// <summary>
        /// Due once a full interval has passed: with a 5-minute interval and a last update at
        /// 10:00, a check at 10:04 gives false and one at 10:05 gives true.
        /// </summary>
        public bool ShouldUpdate(DateTime currentTime) => _lastUpdateTime + Interval <= currentTime;

        public void Update(DateTime currentTime)
        {
            // The mark moves only when due, so the same now value used for filtering decides both
            // which storages refresh and which timers advance.
            if (ShouldUpdate(currentTime))
            {
                _lastUpdateTime = currentTime;
            }
        }

        public void Reset() => _lastUpdateTime = DateTime.MinValue;
    }

    private sealed class StorageEntityComparer : IEqualityComparer<IEntityStateObserver>
    {
        public static readonly StorageEntityComparer Instance = new();

        private static readonly Models.Storages.StorageComparer _storageComparer =
            Models.Storages.StorageComparer.Instance;

        public bool Equals(IEntityStateObserver x, IEntityStateObserver y)
            => _storageComparer.Equals(x as Models.Storages.Storage, y as Models.Storages.Storage);
        public int GetHashCode(IEntityStateObserver obj) => _storageComparer.GetHashCode(obj as Models.Storages.Storage);
    }

    private readonly Dictionary<StorageType, StorageUpdateTimer> _storageUpdateTimers;

    public BackupStorageInfoMonitor(ITimesProvider timesProvider)
        : base(timesProvider, TimeId.BackupStorageInfoRefreshingInterval)
        => _storageUpdateTimers = CreateStorageUpdateTimers();

    protected override void ObserverRegistering(Models.Storages.Storage storage)
    {
        if (_storageUpdateTimers.ContainsKey(storage.Type))
        {
            // Runs only when a storage is first added to the set; forcing its type due makes the
            // next update refresh it, together with every other registered storage of that type.
            _storageUpdateTimers[storage.Type].Reset();
        }
    }

    protected override void UpdateAndNotifyObservers()
    {
        Tracer.TraceInformation($"Updating size info for {RegisteredObservers.Count} backup storages...");

        var now = DateTime.UtcNow;

        RegisteredObservers.Keys
            .Where(storage => _storageUpdateTimers.ContainsKey(storage.Type) && _storageUpdateTimers[storage.Type].ShouldUpdate(now))
            .ForEach(storage => storage.UpdateState());

        _storageUpdateTimers.Values.ForEach(timer => timer.Update(now));

        Tracer.TraceInformation("Backup storages info update completed.");
    }

    protected override IEqualityComparer<IEntityStateObserver> EqualityComparer => StorageEntityComparer.Instance;

    protected override void TimesProviderTimeChanged()
    {
        base.TimesProviderTimeChanged();
        _storageUpdateTimers.ForEach(kv => kv.Value.Interval = GetTimerInterval(kv.Key));
    }

    private Dictionary<StorageType, StorageUpdateTimer> CreateStorageUpdateTimers() =>
        Enum.GetValues(typeof(StorageType))
            .OfType<StorageType>()
            .ToDictionary(storageType => storageType, storageType => new StorageUpdateTimer(GetTimerInterval(storageType)));

    private TimeSpan GetTimerInterval(StorageType storageType)
        => storageType.IsRemoteStorage()
            ? TimesProvider.GetTimeSpan(TimeId.RemoteStorageInfoRefreshingInterval)
            : TimesProvider.GetTimeSpan(TimeId.LocalStorageInfoRefreshingInterval);
}
