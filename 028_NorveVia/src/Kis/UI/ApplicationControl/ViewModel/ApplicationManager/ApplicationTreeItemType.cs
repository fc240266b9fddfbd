namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Types of tree's items and tree's item wrappers.
/// </summary>
public enum ApplicationTreeItemType
{
    /// <summary>
    /// Members are implicitly numbered 0 to 3 in declaration order.
    /// </summary>
    StartAllowPermissionGroup,
    RestrictionGroup,
    Group,
    Application
}
