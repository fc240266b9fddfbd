/*
 * Base for monitors that periodically refresh a set of reference-counted observers. Register and
 * unregister calls are queued as tasks on the monitor's own scheduler and take a shared lock, as
 * does each timer tick. Registering the first observer triggers an immediate update and starts the
 * timer. Each tick stops the timer, runs the derived update and restarts the timer only while
 * observers remain. The tick interval comes from the times provider and is reread whenever the
 * provider reports a change.
 */
using CancellationToken = System.Threading.CancellationToken;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.Kis.UI.Backup.Services.Storages;

public abstract class BaseEntityStateMonitor<T> where T : IEntityStateObserver
{
    private readonly ITimer _updateTimer;
    private readonly object _lockObject = new();
    private readonly TaskScheduler _taskScheduler = new LimitedTaskScheduler(1);
    private readonly TimeId _timeId;

    protected BaseEntityStateMonitor(ITimesProvider timesProvider, TimeId timeId)
    {
        _timeId = timeId;
        TimesProvider = Guard.EnsureArgumentIsNotNull(timesProvider);
        TimesProvider.TimeChanged += TimesProviderTimeChanged;
        Tracer = ComponentTracer.Get("Backup", this);
        _updateTimer = TimerFactory.CreateOnTp(Update, TimesProvider.GetTimeSpan(timeId));
        // The virtual EqualityComparer is read here, during base construction, so an override must
        // not depend on state set in a derived constructor.
        RegisteredObservers = new Dictionary<T, int>(EqualityComparer);
    }

    public Task RegisterObserver(T observer)
    {
        return RunAsync(() =>
        {
            lock (_lockObject)
            {
                Tracer.TraceInformation($"Registering observer: {observer}.");

                // True when the set was empty before this call, which marks this as the
                // registration that must start monitoring.
                var oldCount = RegisteredObservers.None();

                if (!RegisteredObservers.ContainsKey(observer))
                {
                    RegisteredObservers.Add(observer, 0);

                    ObserverRegistering(observer);

                    Tracer.TraceInformation("Observer was added.");
                }
                else
                {
                    Tracer.TraceInformation("The observer has already registered.");
                }

                // Counts how many times this observer is registered; registering an existing
                // observer only raises its count.
                RegisteredObservers[observer]++;

                if (oldCount)
                {
                    Tracer.TraceInformation("Start entity monitoring timer.");
                    UpdateAndNotifyObservers();
                    _updateTimer.Start(true);
                }

                Tracer.TraceInformation($"{RegisteredObservers[observer]} registered observers.");
            }
        });
    }

    public Task UnregisterObserver(T observer)
    {
        return RunAsync(() =>
        {
            lock (_lockObject)
            {
                Tracer.TraceInformation($"Unregistering observer: {observer}.");

                // Unregistering an unknown observer does nothing; the timer is not stopped here
                // but at the next tick that finds the set empty.
                if (RegisteredObservers.ContainsKey(observer))
                {
                    RegisteredObservers[observer]--;

                    var observerCount = RegisteredObservers[observer];
                    if (observerCount == 0)
                    {
                        Tracer.TraceInformation("Observers count is 0.");
                        RegisteredObservers.Remove(observer);
                        Tracer.TraceInformation($"Observer was deleted: {observer}.");
                    }

                    Tracer.TraceInformation($"Unregistered observer: {observer}. Count now: {observerCount}.");
                }
            }
        });
    }

    protected ComponentTracer Tracer { get; }
    protected ITimesProvider TimesProvider { get; }
    protected abstract void UpdateAndNotifyObservers();

    protected virtual void ObserverRegistering(T observer)
    {
    }

    protected Dictionary<T, int> RegisteredObservers { get; }

    protected virtual IEqualityComparer<T> EqualityComparer { get; } = System.Collections.Generic.EqualityComparer<T>.Default;

    protected virtual void TimesProviderTimeChanged() => _updateTimer.Interval = TimesProvider.GetTimeSpan(_timeId);

    private void TimesProviderTimeChanged(TimeId timeId) => TimesProviderTimeChanged();

    private void Update()
    {
        // Stopping first and restarting after the update measures each interval from the end of
        // the previous update rather than on a fixed schedule.
        _updateTimer.Stop();
        RunAsync(() =>
        {
            lock (_lockObject)
            {
                UpdateAndNotifyObservers();
                if (RegisteredObservers.Any())
                {
                    _updateTimer.Start(true);
                }
                else
                {
                    Tracer.TraceInformation("There are no observers. Stop monitoring timer.");
                }
            }
        });
    }

    private Task RunAsync(Action action)
    {
        // HideScheduler makes code inside the action see the default scheduler as current, so
        // tasks it starts do not land on this monitor's queue.
        return Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.HideScheduler, _taskScheduler);
    }
}
