/*
 * Describes one item of an ItemsControl to UI Automation and defers to the peer of the item's
 * container when there is one. The container is the generator's container for the item, or else
 * the item itself if it is a UIElement. That container's peer supplies patterns the item peer
 * lacks, and also the control type and the class name. Without a container, the owner's items role
 * decides: List items report ListItem, and Group items report Group and leave the control view.
 * Position and size in set are hidden for the Group role and for items with no generated
 * container.
 */
using System.Windows.Automation.Peers;
using NorveVia.UI.Framework.UiKit.Accessibility;

namespace NorveVia.UI.Framework.UiKit.Controls.Automation;

/// <summary>
/// Automation peer для элементов списков и групп, созданных на базе <see cref="System.Windows.Controls.ItemsControl"/>.
/// </summary>
public sealed class ItemElementAutomationPeer : ItemAutomationPeer
{
    /// <summary>
    /// Returned by GetPositionInSetCore and GetSizeOfSetCore whenever IsSetPositionSuppressed is
    /// true.
    /// </summary>
    private const int SetPositionNotSet = -1;

    public ItemElementAutomationPeer(object item, ItemsControlAutomationPeer itemsControlAutomationPeer)
        : base(item, itemsControlAutomationPeer)
    {
    }

    public override object? GetPattern(PatternInterface patternInterface)
    {
        var selfPattern = base.GetPattern(patternInterface);
        if (selfPattern is not null)
            return selfPattern;

        // The container peer is asked only when the base item peer returns null for this pattern.
        return GetContainerPeer()?.GetPattern(patternInterface);
    }

    protected override AutomationControlType GetAutomationControlTypeCore()
    {
        var containerPeer = GetContainerPeer();
        if (containerPeer is not null)
            return containerPeer.GetAutomationControlType();

        return ItemsRole switch
        {
            AccessibilityItemsRole.List => AutomationControlType.ListItem,
            _ => AutomationControlType.Group
        };
    }

    protected override string GetClassNameCore()
    {
        var containerPeer = GetContainerPeer();
        return containerPeer?.GetClassName() ?? string.Empty;
    }

    protected override bool IsControlElementCore()
    {
        // A Group-role item without a container drops out of the control view; in all other cases
        // the base peer decides.
        if (ItemsRole == AccessibilityItemsRole.Group && GetContainerPeer() is null)
            return false;

        return base.IsControlElementCore();
    }

    protected override int GetPositionInSetCore()
    {
        if (IsSetPositionSuppressed())
            return SetPositionNotSet;

        return base.GetPositionInSetCore();
    }

    protected override int GetSizeOfSetCore()
    {
        if (IsSetPositionSuppressed())
            return SetPositionNotSet;

        return base.GetSizeOfSetCore();
    }

    /// <summary>
    /// Falls back to List when the parent peer or its owner is null.
    /// </summary>
    private AccessibilityItemsRole ItemsRole =>
        ItemsControlAutomationPeer?.Owner is { } owner
            ? AccessibilityProperties.GetItemsRole(owner)
            : AccessibilityItemsRole.List;

    private AutomationPeer? GetContainerPeer()
    {
        var container = GetContainer();
        return container is not null
            ? UIElementAutomationPeer.CreatePeerForElement(container)
            : null;
    }

    private bool IsSetPositionSuppressed()
    {
        if (ItemsRole == AccessibilityItemsRole.Group)
            return true;

        // In a List role, an item the generator has not realized has no container, so position and
        // size are hidden rather than guessed.
        return GetGeneratedContainer() is null;
    }

    private System.Windows.UIElement? GetContainer()
    {
        var container = GetGeneratedContainer();
        if (container is not null)
            return container;

        // An item that is itself a UIElement acts as its own container when the generator returns
        // none.
        return Item as System.Windows.UIElement;
    }

    private System.Windows.UIElement? GetGeneratedContainer()
    {
        if (ItemsControlAutomationPeer?.Owner is not System.Windows.Controls.ItemsControl itemsControl)
            return null;

        return itemsControl.ItemContainerGenerator.ContainerFromItem(Item) as System.Windows.UIElement;
    }
}
