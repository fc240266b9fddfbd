namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Types of tree's item context menu.
/// </summary>
public enum ContextMenuType
{
    /// <summary>
    /// Other is the last member, so it stays the catch-all when no earlier case fits.
    /// </summary>
    SingleApplication,
    SingleNestedGroup,
    SingleRootGroup,
    MultipleApplications,
    OneOrMoreGroupsAndMaybeApplications,
    Other,
}
