namespace NorveVia.UI.Framework.UiKit.Accessibility;

/// <summary>
/// Роль набора элементов для средств специальных возможностей.
/// </summary>
public enum AccessibilityItemsRole
{
    /// <summary>
    /// List is zero and is also the role items assume when no owner is known.
    /// </summary>
    List = 0,
    Group = 1,
}
