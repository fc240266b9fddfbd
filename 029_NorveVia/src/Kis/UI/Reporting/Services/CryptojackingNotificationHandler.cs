/*
 * Handles a detected-object report notification by checking that it is a cryptojacking result,
 * then asking the view navigator to show the cryptojacking notification window.
 */
namespace NorveVia.Kis.UI.Reporting.Services;

using NorveVia.Kis.UI.Reporting.View.NotificationType.View;
using NorveVia.Kis.UI.Reporting.ViewModel.CryptojackingNotification;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

public sealed class CryptojackingNotificationHandler : UiNotificationContentHandler<DetectObjectInfoReport>
{
    private readonly ViewNavigator _viewNavigator;

    public CryptojackingNotificationHandler(ViewNavigator viewNavigator)
    {
        Guard.ArgumentIsNotNull(viewNavigator);
        _viewNavigator = viewNavigator;
    }

    protected override bool ProcessNotification(string tag, DetectObjectInfoReport notification, IUnknownInterface? ipmContent)
    {
        // Guard.Argument rejects any report whose result is not cryptojacking, so the navigator is
        // reached only for cryptojacking detections. Every report that passes returns true.
        Guard.Argument(notification.Result.IsCryptoJacking, "IsCryptoJacking should be True", $"{nameof(notification)}.{nameof(DetectObjectInfoReport.Result)}.{nameof(DetectObjectInfoReport.Result.IsCryptoJacking)}");

        _viewNavigator.ShowCryptojackingNotification();

        return true;
    }
}
