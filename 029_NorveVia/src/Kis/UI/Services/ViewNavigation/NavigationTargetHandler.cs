/*
 * Pairs a navigation target with a callback that navigates to it and takes a string argument.
 */
using System;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation;

public class NavigationTargetHandler
{
    public NavigationTargetHandler(NavigationTarget target, Action navigateToTarget)
        : this(target, _ => navigateToTarget?.Invoke())
    {
    }

    public NavigationTargetHandler(NavigationTarget target, Action<string> navigateToTarget)
    {
        Target = target;
        // A null callback becomes a no-op, so NavigateToTarget never needs a null check.
        NavigateToTarget = navigateToTarget ?? (_ => { });
    }

    public NavigationTarget  Target          { get; private set; }

    public Action<string>    NavigateToTarget { get; private set; }
}
