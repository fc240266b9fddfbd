/*
 * Asks each injected commands provider in array order and returns the first non-null action
 * together with the web-browser flag that provider set. The array order therefore decides which
 * handler wins an id claimed by several providers.
 */
using System;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service;

public sealed class NotificationActionProvider
{
    public NotificationActionProvider(ICommandsProvider[] commandsProviders)
    {
        Guard.ArgumentCollectionIsNotNullOrEmpty(commandsProviders, paramName: nameof(commandsProviders));

        _commandsProviders = commandsProviders;
    }

    public Action? GetCommand(ActionId actionId, Notification notification, out bool isWebBrowserAction)
    {
        foreach (var provider in _commandsProviders)
        {
            var action = provider.GetAction(actionId, notification, out isWebBrowserAction);

            if (action is not null)
            {
                return action;
            }
        }

        // Reset because the last provider may have set the flag true while returning null, as
        // HelpCommandProvider does.
        isWebBrowserAction = false;
        return null;
    }

    private readonly ICommandsProvider[] _commandsProviders;
}
