/*
 * Handles a ReservedLicenseActivationSuccessNotification by asking the injected ViewNavigator to
 * show the matching reserved-license success notification. The tag, event details and IPM content
 * are not read.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.Services;

public sealed class ReservedLicenseActivationSuccessHandler : UiNotificationContentHandler<ReservedLicenseActivationSuccessNotification>
{
    private readonly ViewNavigator _viewNavigator;

    public ReservedLicenseActivationSuccessHandler(ViewNavigator viewNavigator)
    {
        // A null navigator is rejected here rather than failing later inside ProcessNotification.
        Guard.ArgumentIsNotNull(viewNavigator);
        _viewNavigator = viewNavigator;
    }

    protected override bool ProcessNotification(string tag, ReservedLicenseActivationSuccessNotification detailedEvent, IUnknownInterface ipmContent)
    {
        _viewNavigator.ShowReservedLicenseActivationSuccessNotification();
        // True is returned unconditionally, whatever the tag or payload.
        return true;
    }
}
