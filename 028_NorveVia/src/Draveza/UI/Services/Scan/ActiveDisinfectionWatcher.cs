using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// Tells the scan tasks whether the product's advanced (active) disinfection has started: the
/// native watcher answers for a start before this object was made, the native events for one
/// after. A product without the watcher has no advanced disinfection running until its event says so.
/// </summary>
public sealed class ActiveDisinfectionWatcher : IActiveDisinfectionWatcher
{
    private readonly IAdvancedDisinfectionWatcher _watcher;
    private readonly AdvancedDisinfectionEventsSubscription _events;
    private volatile bool _isStarted;

    public event EventHandler ActiveDisinfectionStarted = delegate { };

    public ActiveDisinfectionWatcher(IRemoteServiceLocator serviceLocator)
    {
        Guard.ArgumentIsNotNull(serviceLocator);

        if (serviceLocator.IsAvailable<IAdvancedDisinfectionWatcher>())
        {
            _watcher = serviceLocator.GetInterface<IAdvancedDisinfectionWatcher>();
        }

        // Subscribed before the watcher is first asked, so a start between the two is not lost.
        _events = serviceLocator.GetInterface<AdvancedDisinfectionEventsSubscription>();
        _events.OnAdvancedDisinfectionStartedEvent += OnAdvancedDisinfectionStarted;
    }

    public bool IsActiveDisinfectionStarted => _isStarted || _watcher?.IsAdvancedDisinfectionStarted() == true;

    private void OnAdvancedDisinfectionStarted()
    {
        _isStarted = true;
        ActiveDisinfectionStarted(this, EventArgs.Empty);
    }
}
