/*
 * Resolves the two protection-component actions into delegates that pass the component id from the
 * notification's ProtectionData to the actions executer. Any other id yields null so
 * NotificationActionProvider moves on, and the web-browser flag is always false.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service;

public sealed class ComponentCommandsProvider : ICommandsProvider
{
    public ComponentCommandsProvider(IActionsExecuter executor)
    {
        executor.ArgumentIsNotNull(nameof(executor));

        _executor = executor;
    }

    public Action? GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
    {
        isWebBrowserAction = false;

        // GetData runs here, while the action is resolved, so the payload and its null guard are
        // checked before any delegate exists; ComponentId itself is read only when the delegate is
        // invoked.
        return actionId switch
        {
            ActionId.EnableComponent => GetEnableAction(notification.GetData<ProtectionData>()),
            ActionId.IgnoreComponentIsDisabled => GetIgnoreAction(notification.GetData<ProtectionData>()),
            _ => null,
        };
    }

    private Action GetEnableAction(ProtectionData component)
    {
        component.ArgumentIsNotNull(nameof(component));

        return () => _executor.EnableProtectionComponent(component.ComponentId);
    }

    private Action GetIgnoreAction(ProtectionData component)
    {
        component.ArgumentIsNotNull(nameof(component));

        return () => _executor.IgnoreComponentProblem(component.ComponentId);
    }

    private readonly IActionsExecuter _executor;
}
