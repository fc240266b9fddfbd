using System;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service;

public sealed class BrinenoPortalRedirectorCommandsProvider : ICommandsProvider
{
    /// <summary>
    /// The guard rejects a null redirector at construction, so a bad registration fails when the
    /// provider is created rather than later.
    /// </summary>
    public BrinenoPortalRedirectorCommandsProvider(BrinenoPortalRedirector brinenoPortalRedirector)
    {
        brinenoPortalRedirector.ArgumentIsNotNull(nameof(brinenoPortalRedirector));

        _brinenoPortalRedirector = brinenoPortalRedirector;
    }

    /// <summary>
    /// The registration notification's action opens the connection chat (the redirector's entry for
    /// a recommendation); every other id returns null so the next provider is tried.
    /// </summary>
    public Action GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
    {
        isWebBrowserAction = false;

        return actionId switch
        {
            ActionId.RegisterInBrineno => _brinenoPortalRedirector.ShowUcpConnectionChatViaRecommendation,
            _ => null,
        };
    }

    private readonly BrinenoPortalRedirector _brinenoPortalRedirector;
}
