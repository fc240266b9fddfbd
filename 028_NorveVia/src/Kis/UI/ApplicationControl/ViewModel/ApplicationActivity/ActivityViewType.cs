namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;

/// <summary>
/// Application activity view types.
/// </summary>
public enum ActivityViewType
{
    /// <summary>
    /// Default value is ListView because it is the first member.
    /// </summary>
    ListView,
    TreeView,
}
