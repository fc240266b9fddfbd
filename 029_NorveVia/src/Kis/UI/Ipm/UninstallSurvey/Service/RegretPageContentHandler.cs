/*
 * Opens the uninstall survey through the view navigator when an IPM notification carrying a
 * RegretPage arrives.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Ipm.UninstallSurvey.Service;

public sealed class RegretPageContentHandler : UiNotificationContentHandler<RegretPage>
{
    private readonly ViewNavigator _viewLauncher;

    public RegretPageContentHandler(ViewNavigator viewLauncher)
    {
        _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
    }

    protected override bool ProcessNotification(string tag, RegretPage notification, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface ipmContent)
    {
        Trace.TraceInformation("Show uninstall survey");
        _viewLauncher.ShowUninstallSurvey();

        // Reports the notification as handled whatever the tag, page or content, none of which are
        // read.
        return true;
    }
}
