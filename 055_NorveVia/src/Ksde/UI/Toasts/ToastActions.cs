using System;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Bl.Notifications;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Ksde.UI.Toasts;

public class ToastActions
{
    /// <summary>
    /// These are the query keys of the URIs built by ConvertToProtocolUri; the DataParameter name
    /// is also passed to the guards in ExecuteAction.
    /// </summary>
    public const string ActionParameter = "action";
    public const string DataParameter = "data";
    public const string ToastParameter = "toast";
    
    /// <summary>
    /// Lazy with the default mode calls each factory at most once, on the first Value access, in a
    /// thread-safe way; until then no service instance exists.
    /// </summary>
    private readonly Lazy<ViewLauncher> _viewLauncher;
    private readonly Lazy<ProductUrlProvider> _productUrlProvider;
    private readonly Lazy<IVpnConnectionController> _vpnConnectionController;
    private readonly Lazy<INotificationSettingsProvider> _notificationSettings;
    private readonly Lazy<INotificationSettingsFacadeFactory> _notificationSettingsFacadeFactory;
    private readonly Lazy<IpmNewsProvider> _ipmNewsProvider;
    private readonly Lazy<UrlLauncher> _purchaseUrlLauncher;
    private readonly Lazy<SellingButtonsVisibilityService> _sellingButtonsVisibilityService;

    public ToastActions(
        Func<ViewLauncher> viewLauncher,
        Func<ProductUrlProvider> productUrlProvider,
        Func<IVpnConnectionController> vpnConnectionController,
        Func<INotificationSettingsProvider> notificationSettings,
        Func<INotificationSettingsFacadeFactory> notificationSettingsFacadeFactory,
        Func<IpmNewsProvider> ipmNewsProvider,
        Func<UrlLauncher> purchaseUrlLauncher,
        Func<SellingButtonsVisibilityService> sellingButtonsVisibilityService
        )
    {
        // Only the factories are checked here; a factory that returns null shows up when an action
        // first reads its Value.
        Guard.ArgumentIsNotNull(viewLauncher);
        Guard.ArgumentIsNotNull(productUrlProvider);
        Guard.ArgumentIsNotNull(vpnConnectionController);
        Guard.ArgumentIsNotNull(notificationSettings);
        Guard.ArgumentIsNotNull(notificationSettingsFacadeFactory);
        Guard.ArgumentIsNotNull(ipmNewsProvider);
        Guard.ArgumentIsNotNull(purchaseUrlLauncher);
        Guard.ArgumentIsNotNull(sellingButtonsVisibilityService);
        _viewLauncher = new Lazy<ViewLauncher>(viewLauncher);
        _productUrlProvider = new Lazy<ProductUrlProvider>(productUrlProvider);
        _vpnConnectionController = new Lazy<IVpnConnectionController>(vpnConnectionController);
        _notificationSettings = new Lazy<INotificationSettingsProvider>(notificationSettings);
        _notificationSettingsFacadeFactory = new Lazy<INotificationSettingsFacadeFactory>(notificationSettingsFacadeFactory);
        _ipmNewsProvider = new Lazy<IpmNewsProvider>(ipmNewsProvider);
        _purchaseUrlLauncher = new Lazy<UrlLauncher>(purchaseUrlLauncher);
        _sellingButtonsVisibilityService = new Lazy<SellingButtonsVisibilityService>(sellingButtonsVisibilityService);
    }

    public static string ConvertToProtocolUri(ToastAction action, string toastId)
    {
        return $"ksde://ToastAction/?{ActionParameter}={action}&{ToastParameter}={toastId}";
    }

    /// <summary>
    /// The data value is appended as a third parameter, such as a region for ConnectToRegion or a
    /// notification type number for DisableThisNotification.
    /// </summary>
    public static string ConvertToProtocolUri(ToastAction action, string toastId, string data)
    {
        return $"ksde://ToastAction/?{ActionParameter}={action}&{ToastParameter}={toastId}&{DataParameter}={data}";
    }

    /// <summary>
    /// The meaning of data depends on the action, and only some actions read it; linkActItem is
    /// passed only to the license-details and renew URL launchers.
    /// </summary>
    public void ExecuteAction(ToastAction action, string data, string linkActItem)
    {
        switch (action)
        {
            case ToastAction.None:
                break;
            case ToastAction.OpenSupport:
                _viewLauncher.Value.ShowSupport();
                break;
            case ToastAction.OpenBrinenoLoginFailedKb:
                // The returned task is not awaited, so ExecuteAction returns without waiting for
                // the browser to open.
                WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.Value.GetUcpConnectionErrorLink());
                break;
            case ToastAction.OpenMainWindow:
                _viewLauncher.Value.ShowMainWindow();
                break;
            case ToastAction.ConnectToDefaultRegion:
                // The connection is started first and the main window is shown afterwards, so the
                // user sees the connection attempt.
                _vpnConnectionController.Value.Connect();
                _viewLauncher.Value.ShowMainWindow();
                break;
            case ToastAction.OpenLicenseInfo:
                _purchaseUrlLauncher.Value.LaunchLicenseDetailsUrl(linkActItem);
                break;
            case ToastAction.OpenBuyLink:
                // If buy buttons are hidden, the click does nothing and no error is raised.
                if (CanExecuteBuyCommand())
                {
                    _viewLauncher.Value.ShowPaywall();
                }
                break;
            case ToastAction.OpenConnectDetailsLink:
                WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.Value.GetConnectDetailsLink());
                break;
            case ToastAction.OpenRenewLink:
                if (CanExecuteBuyCommand())
                {
                    _purchaseUrlLauncher.Value.LaunchRenewUrl(linkActItem);
                }
                break;
            case ToastAction.OpenEndOfLifeLink:
                WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.Value.GetEndOfLifeLink());
                break;
            case ToastAction.OpenInsecureNetworkKb:
                WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.Value.WifiRisksLink());
                break;
            case ToastAction.ConnectToRegion:
                // A null region throws here, before any connect call; an empty string is not
                // rejected by this check.
                Guard.IsNotNull(data, "Data should contain region", DataParameter);
                _vpnConnectionController.Value.Connect(data);
                _viewLauncher.Value.ShowMainWindow();
                break;
            case ToastAction.OpenBrinenoLoginForm:
                _viewLauncher.Value.ShowUcpLoginView();
                break;
            case ToastAction.DisableThisNotification:
                // The data must parse as an unsigned integer. For example, "42" turns off balloon
                // delivery for notification type 42 under the default component, while "-1" or
                // "abc" fail to parse and only produce a trace.
                if (uint.TryParse(data, out uint valueType))
                {
                    INotificationSettingsFacade settingsFacade = _notificationSettingsFacadeFactory.Value.GetNotificationSettingsFacade((uint)NotificationComponentId.Default);
                    settingsFacade.SetNotificationSinkEnabled(valueType, NotificationSinkType.Balloon, false);
                }
                else
                {
                    ToastTracer.TraceError("Failed to disable notification with data: {0}", data);
                }
                break;
            case ToastAction.ResetHiddenNotifications:
                // This clears every hidden mark at once, not just the one for this toast.
                _notificationSettings.Value.ResetAllHidden();
                break;
            case ToastAction.OpenNewsList:
                _viewLauncher.Value.ShowNewsList();
                break;
            case ToastAction.ShowLicenseView:
                _viewLauncher.Value.ShowLicense();
                break;
            case ToastAction.OpenNewsArticle:
                // The provider picks the article: the latest unread item if there is one,
                // otherwise the latest item.
                _viewLauncher.Value.ShowNewsArticle(_ipmNewsProvider.Value.GetLatestUnreadOrLatestNewsItem());
                break;
            case ToastAction.OpenHelp:
                // Unlike ConnectToRegion, this check also rejects an empty string; the key is then
                // mapped to a help topic id.
                Guard.IsNotNullOrEmpty(data, "Data should contain help topic key", DataParameter);
                HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId(data));
                break;
            case ToastAction.ShowMultideviceConnection:
                _viewLauncher.Value.ShowMultideviceConnection();
                break;
            case ToastAction.OpenDnsSettings:
                _viewLauncher.Value.ShowSettings(SettingsScenario.ShowDnsSettings);
                break;
            case ToastAction.OpenSettings:
                _viewLauncher.Value.ShowSettings();
                break;
            default:
                // An enum value with no case here throws instead of being ignored, so each new
                // ToastAction member needs its own case.
                throw new UnexpectedValueException(action, null, nameof(action));
        }
    }

    /// <summary>
    /// The flag is read on every call, so the check always uses the current visibility state rather
    /// than a cached one.
    /// </summary>
    private bool CanExecuteBuyCommand() => !_sellingButtonsVisibilityService.Value.ShouldHideBuyButtons;
}
