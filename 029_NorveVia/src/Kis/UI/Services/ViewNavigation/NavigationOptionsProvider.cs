/*
 * Supplies navigation options, with CloseWindowsOnSwitchProtectionInLimitedState always true.
 */
using NorveVia.Platform.Settings.BL;
using NorveVia.Kis.UI.Settings;

namespace NorveVia.Kis.UI.Services.ViewNavigation;

public sealed class NavigationOptionsProvider : INavigationOptionsProvider
{
    public bool CloseWindowsOnSwitchProtectionInLimitedState { get; } = true;
}
