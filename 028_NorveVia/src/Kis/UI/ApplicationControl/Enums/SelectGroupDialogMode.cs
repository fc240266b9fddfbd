namespace NorveVia.Kis.UI.ApplicationControl.Enums;

/// <summary>
/// Allows to validate Selected Group on singed or unknown.
/// </summary>
public enum SelectGroupDialogMode
{
    /// <summary>
    /// Only trusted (signed) groups.
    /// </summary>
    UnknownApplicationsGroup,

    /// <summary>
    /// Only untrusted (unsigned - unknown) groups.
    /// </summary>
    UncategorizedApplicationsGroup,
}
