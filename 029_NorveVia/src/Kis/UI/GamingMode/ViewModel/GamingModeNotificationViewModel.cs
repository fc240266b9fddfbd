/*
 * View model for the gaming mode notification, holding its product type, a learn-more command and
 * auto-close settings. Each instance copies a static auto-close flag when it is constructed.
 * DisableAutoClose therefore affects only notifications created while its returned handle is held,
 * and existing instances keep the value they copied. Disposing the handle sets the flag back to
 * true.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Notifications;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.GamingMode.ViewModel;

[UiEventStatistics]
public class GamingModeNotificationViewModel : SpecialAlertViewModel
{
    /// <summary>
    /// Shared by all instances and read only in the constructor.
    /// </summary>
    private static bool _autoClose = true;
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.UiNotifications);
    
    public GamingModeNotificationViewModel(
        ProductUrlProvider productUrlProvider,
        ProductType productType,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser)
    {
        Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
        Guard.ArgumentIsNotNull(openUrlInDefaultBrowser, nameof(openUrlInDefaultBrowser));

        ProductType = productType;
        // Five seconds converted back to seconds gives 5, so the timeout is kept in whole seconds.
        CloseTimeout = (uint)(TimeSpan.FromSeconds(5)).TotalSeconds;
        AutoClose = _autoClose;
        Tracer.TraceInformation($"Gaming mode notification, {nameof(AutoClose)} = {AutoClose}, timeout = {CloseTimeout}");

        LearnMoreCommand = new NavigateExternalCommand(() =>
        {
            // The link is looked up each time the command runs, not at construction.
            string uri = productUrlProvider.GamingModeInfoLink();
            openUrlInDefaultBrowser.OpenExternalUrl(uri, GetType().Name);
        });
    }

    public ProductType ProductType { get; set; }

    public ICommand LearnMoreCommand { get; private set; }

    public bool AutoClose { get; }

    public uint CloseTimeout { get; private set; }

    /// <summary>
    /// Handles are not counted: disposing any returned handle restores true, even while another
    /// handle from this method is still undisposed.
    /// </summary>
    public static IDisposable DisableAutoClose()
    {
        Tracer.TraceInformation($"Disable AutoClose for {nameof(GamingModeNotificationViewModel)}");
        
        _autoClose = false;
        return Disposable.Create(ResetAutoClose);
    }

    private static void ResetAutoClose()
    {
        Tracer.TraceInformation($"Reset AutoClose for {nameof(GamingModeNotificationViewModel)}");
        _autoClose = true;
    }
}
