using System;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.ProgressTaskBar;

/// <summary>
/// Tells the status bar whether an updater task is visible to the user, through the registered
/// updater task availability service. The service is resolved on first use, not when the proxy is
/// built.
/// </summary>
public sealed class UpdaterTaskAvailabilityServiceProxy
{
    private readonly Lazy<IUpdaterTaskAvailabilityService> _updaterTaskAvailabilityService;

    public UpdaterTaskAvailabilityServiceProxy(Func<IUpdaterTaskAvailabilityService> updaterTaskAvailabilityServiceFactory)
    {
        Guard.ArgumentIsNotNull(updaterTaskAvailabilityServiceFactory);

        _updaterTaskAvailabilityService = new Lazy<IUpdaterTaskAvailabilityService>(updaterTaskAvailabilityServiceFactory);
    }

    public bool IsAnyUpdaterTaskVisibleToUser() => _updaterTaskAvailabilityService.Value.IsAnyUpdaterTaskVisibleToUser();
}
