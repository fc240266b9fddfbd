using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using NorveVia.Ksde.UI.Ipm.Services;
using NorveVia.Ksde.UI.Services.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.ThirdParty.Threading;

namespace NorveVia.Ksde.UI.Ipm.Services;

/// <summary>
/// Keeps the tray news icon in step with unread news and quiet mode. Quiet mode always wins: with
/// notifications off the icon is hidden even when unread news exists.
/// </summary>
public sealed class TrayIconService
{
    private readonly ITrayNewsIcon _newsIcon;
    private readonly INewsNotifications _newsNotifications;
    private readonly IpmNewsProvider _ipmNewsProvider;
    private readonly ShowNewsNotificationsEventsSubscription _newsNotificationsEvents;
    /// <summary>
    /// Created with maxConcurrencyLevel 1 so that queued icon updates run one at a time rather than
    /// racing each other.
    /// </summary>
    private readonly TaskScheduler _taskScheduler = new LimitedTaskScheduler(maxConcurrencyLevel: 1);

    public TrayIconService(
        ITrayNewsIcon newsIcon,
        INewsNotifications newsNotifications,
        ShowNewsNotificationsEventsSubscription newsNotificationsEvents,
        IpmNewsProvider ipmNewsProvider)
    {
        Guard.ArgumentIsNotNull(newsIcon);
        Guard.ArgumentIsNotNull(newsNotifications);
        Guard.ArgumentIsNotNull(newsNotificationsEvents);
        Guard.ArgumentIsNotNull(ipmNewsProvider);
        Trace.TraceInformation($"TrayService: There are {ipmNewsProvider.UnreadNewsCount} unread news");

        _newsIcon = newsIcon;
        _newsNotifications = newsNotifications;
        _newsNotificationsEvents = newsNotificationsEvents;
        _ipmNewsProvider = ipmNewsProvider;
        // Subscribing before the first update means a change that arrives during startup triggers
        // its own update and is not lost.
        SubscribeOnEvents();
        // Fire-and-forget: the constructor returns before the icon state is applied.
        UpdateNewsIconStateAsync();
    }

    private void UpdateNewsIconStateAsync()
    {
        Task.Factory.StartNew(
            UpdateNewsIconState,
            default,
            TaskCreationOptions.None,
            _taskScheduler);
    }

    private void UpdateNewsIconState()
    {
        if (!_newsNotifications.ShouldShowNewsNotifications())
        {
            _newsIcon.HideNewsIcon();
            Trace.TraceInformation("Dont show news icon because of silence");
            return;
        }

        if (_ipmNewsProvider.HasUnreadNews)
        {
            _newsIcon.ShowNewsIcon();
            return;
        }

        _newsIcon.HideNewsIcon();
    }

    /// <summary>
    /// Runs on the thread that raised Changed, not on the update scheduler, and applies the same
    /// rules as UpdateNewsIconState.
    /// </summary>
    private void OnNewsChanged(object sender, EventArgs e)
    {
        if (!_newsNotifications.ShouldShowNewsNotifications())
        {
            _newsIcon.HideNewsIcon();
            return;
        }

        if (_ipmNewsProvider.HasUnreadNews)
        {
            _newsIcon.ShowNewsIcon();
            return;
        }

        _newsIcon.HideNewsIcon();
    }

    private void OnSilentModeSwitched(bool shouldShowNews)
    {
        // The flag is only logged; the update reads the current state from
        // ShouldShowNewsNotifications.
        Trace.TraceInformation($"Silent mode is {(shouldShowNews ? "off" : "on")}");
        UpdateNewsIconStateAsync();
    }

    private void SubscribeOnEvents()
    {
        _newsNotificationsEvents.ShouldShowNewsNotificationsChangedEvent += OnSilentModeSwitched;
        _ipmNewsProvider.Changed += OnNewsChanged;
    }

    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Ipm);
}
