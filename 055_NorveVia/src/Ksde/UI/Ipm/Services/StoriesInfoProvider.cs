/*
 * Tracks whether stories can be shown: only when CurrentLocale.IsEn() holds and the facade's
 * GuiMode is not IsSdWan(). The value is computed in the constructor and rechecked as a queued job
 * whenever the facade reports a mode change; StoriesInfoChanged is raised only when a job sees the
 * value flip, such as true before and false after.
 */
#nullable enable
using System;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.Ipm.Services;

public sealed class StoriesInfoProvider
{
    private readonly VpnProviderModeFacade _vpnProviderModeFacade;
    /// <summary>
    /// Created with a limit of 1; every recheck is queued here through ExecuteAsync.
    /// </summary>
    private readonly LimitedThreadPoolExecutor _limitedThreadPoolExecutor = new(1);

    public event EventHandler StoriesInfoChanged = EmptyDelegate.For<EventHandler>();

    public StoriesInfoProvider(VpnProviderModeFacade vpnProviderModeFacade)
    {
        _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade, nameof(vpnProviderModeFacade));

        UpdateStoriesAvailability();
        SubscribeOnVpnProviderModeChanged(vpnProviderModeFacade);
    }

    public bool AreStoriesAvailable { get; private set; }

    private void SubscribeOnVpnProviderModeChanged(VpnProviderModeFacade vpnProviderModeFacade)
    {
        // The handler is wrapped by WeakEventHandler together with the lambda that detaches it
        // from the facade's event. The direct call after subscribing queues one recheck, covering
        // a mode change between the constructor's first computation and the subscription.
        vpnProviderModeFacade.VpnProviderModeChanged += WeakEventHandler.Wrap(
            OnVpnProviderModeChanged,
            eventHandler => vpnProviderModeFacade.VpnProviderModeChanged -= eventHandler);

        OnVpnProviderModeChanged();
    }

    private void OnVpnProviderModeChanged()
    {
        _limitedThreadPoolExecutor.ExecuteAsync(() =>
        {
            var before = AreStoriesAvailable;
            UpdateStoriesAvailability();
            if (before != AreStoriesAvailable)
            {
                StoriesInfoChanged(this, EventArgs.Empty);
            }
        });
    }

    private void UpdateStoriesAvailability()
    {
        AreStoriesAvailable = CurrentLocale.IsEn() && !_vpnProviderModeFacade.GuiMode.IsSdWan();
    }
}
