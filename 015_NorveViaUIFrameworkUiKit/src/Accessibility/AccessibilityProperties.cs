using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Accessibility;

/// <summary>
/// Attached properties that tell the automation peers how to present an element.
/// </summary>
public static class AccessibilityProperties
{
    /// <summary>
    /// Whether an items control is presented as a list of items or as a group; inherited, so an
    /// items control nested in a group is a group too unless it says otherwise.
    /// </summary>
    public static readonly DependencyProperty ItemsRoleProperty = DependencyProperty.RegisterAttached(
        "ItemsRole",
        typeof(AccessibilityItemsRole),
        typeof(AccessibilityProperties),
        new FrameworkPropertyMetadata(AccessibilityItemsRole.List, FrameworkPropertyMetadataOptions.Inherits));

    public static AccessibilityItemsRole GetItemsRole(DependencyObject element) => (AccessibilityItemsRole)element.GetValue(ItemsRoleProperty);

    public static void SetItemsRole(DependencyObject element, AccessibilityItemsRole value) => element.SetValue(ItemsRoleProperty, value);
}
