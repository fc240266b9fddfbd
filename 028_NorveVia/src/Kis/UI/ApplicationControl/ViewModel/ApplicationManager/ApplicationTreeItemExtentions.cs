namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// The tests the application manager filters its tree items with.
/// </summary>
public static class ApplicationTreeItemExtentions
{
    public static bool IsApplication(this ApplicationTreeItem applicationTreeItem) =>
        applicationTreeItem.Type == ApplicationTreeItemType.Application;

    public static bool IsAllowedApplication(this ApplicationTreeItem applicationTreeItem) =>
        applicationTreeItem.IsApplication() && applicationTreeItem.IsStartAllowed;

    public static bool IsBlockedApplication(this ApplicationTreeItem applicationTreeItem) =>
        applicationTreeItem.IsApplication() && !applicationTreeItem.IsStartAllowed;

    /// <summary>
    /// An allowed application, or a group the user made.
    /// </summary>
    public static bool IsAllowedApplicationOrUserGroup(this ApplicationTreeItem applicationTreeItem) =>
        applicationTreeItem.IsAllowedApplication() ||
        (applicationTreeItem.Type == ApplicationTreeItemType.Group && applicationTreeItem.IsGroupByUser);
}
