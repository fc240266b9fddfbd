namespace NorveVia.Kes.UI.Services.Balloons;

using NorveVia.UI.Platform.Services.ViewNavigation;

/// <summary>
///     Гарантирует, что нотификации будут показываться
/// </summary>
public sealed class KesNavigationLockerService : INavigationLockerService
{
    /// <summary>
    /// Returns at once, so callers waiting for navigation are never blocked and notifications are
    /// not held back.
    /// </summary>
    public void WaitForNavigationAllowed()
    {
        // empty
    }
}
