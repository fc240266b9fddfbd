/*
 * Reports an ItemsView as a List or a Group according to its items role from
 * AccessibilityProperties, wraps each item in an ItemElementAutomationPeer and gives ItemsView as
 * the class name.
 */
using System.Windows.Automation.Peers;
using NorveVia.UI.Framework.UiKit.Accessibility;
using NorveVia.UI.Framework.UiKit.Controls.Automation.Core;

namespace NorveVia.UI.Framework.UiKit.Controls.Automation;

/// <summary>
/// Automation peer для <see cref="ItemsView"/>.
/// </summary>
public sealed class ItemsViewAutomationPeer : BaseItemsControlAutomationPeer<ItemsView>
{
    public ItemsViewAutomationPeer(ItemsView control)
        : base(control)
    {
    }

    /// <summary>
    /// Reaches the core peer through IAutomationPeer.CanProvideName, replacing the base default of
    /// true.
    /// </summary>
    protected override bool CanProvideName => false;

    protected override ItemAutomationPeer CreateItemAutomationPeer(object item) =>
        new ItemElementAutomationPeer(item, this);

    /// <summary>
    /// Only List maps to List; any other role value becomes Group.
    /// </summary>
    protected override AutomationControlType GetAutomationControlTypeCore() =>
        AccessibilityProperties.GetItemsRole(ElementOwner) switch
        {
            AccessibilityItemsRole.List => AutomationControlType.List,
            _ => AutomationControlType.Group
        };

    protected override string GetClassNameCore() => nameof(ItemsView);
}
